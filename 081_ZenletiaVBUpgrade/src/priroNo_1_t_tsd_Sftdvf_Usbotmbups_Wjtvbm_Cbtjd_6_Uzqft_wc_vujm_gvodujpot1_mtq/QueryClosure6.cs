/*
 * Implements four pattern-matching clauses of one closure, and the closureid given at construction
 * picks which one apply runs. Each clause matches the argument list into a Frame, or into a stream
 * of frames, and evaluates a body in the closure environment extended with that frame, usually by
 * calling the function bound to Segment. Alternatives such as the &String and &FixString forms are
 * combined with interleave. Deferred steps are passed as GenericPromise or GenericInternalFunction
 * objects carrying an integer label, and the call override maps each label back to its method.
 * When no clause matches, apply returns an empty stream or the symbol exp, or throws.
 */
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// The serializable closure keeps its captured env through the base ClosureAtom and adds only
	/// closureid, so a copy made by getcopy runs the same clause against a different environment.
	/// </summary>
	[Serializable]
	public class QueryClosure6 : ClosureAtom
	{
		/// <summary>
		/// Clause 3 head: it succeeds only for an argument list of exactly one element that
		/// AMHelper.isType accepts as VbIdentifier, and then yields a one-binding frame rather than
		/// a stream.
		/// </summary>
		public Flowable MatchTypedArgument(Compound exp, Environment env, Globals globals)
		{
			Frame _frame_ = PairFrame.nil;
			// At this point result is true when the list is empty or has two or more elements, so
			// for (x) it is false and matching goes on.
			bool result = exp == Compound.nil ||
			! (exp.cdr == Compound.nil);
			if
				(!result)
			{
				result = AMHelper.isType((SymbolAtom) SymbolAtoms.VbIdentifier, exp.car, env, globals);
				if
					(!result)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					// The single argument is bound to OriginalArrayRef, which RunDefinedQuery
					// later looks up in the adjoined environment.
					_frame_ = _frame_.addBinding(new Binding((SymbolAtom) SymbolAtoms.OriginalArrayRef, (Flowable) (exp.car)));
					return _frame_;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resolves the GetType function through SymbolTable and applies it to the one-element list
		/// (OriginalArrayRef). It defines ArrayType as that result and forces it before the body
		/// runs, because ExecuteQueryBody reads ArrayType straight away.
		/// </summary>
		public Flowable RunDefinedQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable((SymbolAtom) SymbolAtoms.ArrayType, (Flowable) (((MUtils.the_sexecuting((SymbolAtom) SymbolAtoms.GetType, env.lookupVariable((SymbolAtom) SymbolAtoms.SymbolTable)).apply(env.lookupVariable((SymbolAtom) SymbolAtoms.OriginalArrayRef).crossCons((Flowable) Compound.nil), null, globals)))))).forceAllSolutions();
			return ExecuteQueryBody(env, globals);
		}
		public Flowable ExecuteQueryBody(Environment env, Globals globals)
		{
			// Only the head of the ArrayType value is matched, so any later solutions of the
			// GetType call play no part here.
			Sexp first = env.lookupVariable((SymbolAtom) SymbolAtoms.ArrayType).getHead();
			Flowable success = null;
			Frame _frame_ = PairFrame.nil;
			if
				((success = MatchFunctorExpression(first, _frame_, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (success).getHead());
				// On a match the body calls Segment with (TRUE, ArrowRes(Size)), where Size is
				// whatever the &String or &FixString argument bound.
				return env.lookupVariable((SymbolAtom) SymbolAtoms.Segment).apply(((Sexp) (Globals.TRUE)).crossCons(env.lookupVariable((SymbolAtom) SymbolAtoms.ArrowRes).apply(env.lookupVariable((SymbolAtom) SymbolAtoms.Size).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else
			{
				// On a failed match the environment is still extended, here by an empty frame, and
				// Segment is called with no arguments.
				success = PairFrame.nil;
				env = env.adjoin((Frame) (success).getHead());
				return env.lookupVariable((SymbolAtom) SymbolAtoms.Segment).apply((Compound) Compound.nil, null, globals);
			}
		}
		/// <summary>
		/// Accepts only an &amp;Array functor expression and passes its argument list, the cdr, on
		/// to be matched against the starting frame.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
				((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SymbolAtoms.AmpersandArray)) != null)
			{
				return ApplyArgumentsSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyArgumentsSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
				(exp != Compound.nil)
			{
				// The first argument yields a stream of frames, and each of them is extended by
				// label 8 (StartArgumentFrame) with the remaining arguments. An &Array with no
				// arguments matches nothing.
				return InterleaveFirstArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable StartArgumentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to a SegmentAtom over the leftover arguments, so (&Array (&String n) a b)
			// yields Size=n and Rest=(a b), and an &Array with only one argument gives an empty
			// Rest segment.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable InterleaveFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_cp_0 = cframe;
			Flowable success = null;
			success = DispatchBoundExpression(exp, cframe, env, globals);
			// Frames from the &String form are interleaved with those from label 7, which call
			// routes to the &FixString form, so either spelling of the first argument can match.
			return success.interleave(new GenericPromise(this, 7, new object[] {exp, cframe_cp_0, env, globals}));
		}
		public Flowable DispatchSexpArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return DispatchOperandExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the &amp;FixString form of an &amp;Array argument and binds its single operand
		/// to Size.
		/// </summary>
		public Flowable DispatchOperandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
				((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SymbolAtoms.AmpersandFixString)) != null)
			{
				return BindOperandCompound(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindOperandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The test passes only for exactly one operand: (n) passes, while () and (a b) make
			// the whole branch an empty stream.
			if
				(! (((((exp == Compound.nil)) ? true : (! (exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Size, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the &amp;String form of an &amp;Array argument and binds its single operand to
		/// Size, as the &amp;FixString branch does.
		/// </summary>
		public Flowable DispatchBoundExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
				((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SymbolAtoms.AmpersandString)) != null)
			{
				return BindBoundCompound(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindBoundCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
				(! (((((exp == Compound.nil)) ? true : (! (exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Size, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 2 head: the argument list must hold exactly one element, which is matched from an
		/// empty frame.
		/// </summary>
		public Flowable DispatchPrimaryArguments(Compound exp, Environment env, Globals globals)
		{
			Frame _frame_ = PairFrame.nil;
			if
				(! (((((exp == Compound.nil)) ? true : (! (exp.cdr == Compound.nil))))))
			{
				return InterleaveHeadArgument(exp.car, _frame_, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable InterleaveHeadArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable qframes = null;
			qframes = InterleaveTailArgument(exp, cframe, env, globals);
			// Each frame that binds Size is then extended by label 5, which binds ArrayType to the
			// whole argument, so both names are visible to ProduceTrueResult.
			return qframes.flatmap(new GenericInternalFunction(this, 5, new object[] {exp, env, globals}));
		}
		public Flowable AddHeadBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ArrayType, (Flowable) (exp)));
			return cframe;
		}
		public Flowable InterleaveTailArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_cp_0 = cframe;
			Flowable success = null;
			success = DispatchTailBound(exp, cframe, env, globals);
			// Same interleave of the &String and &FixString alternatives as in the &Array path,
			// with label 4 as the deferred &FixString branch.
			return success.interleave(new GenericPromise(this, 4, new object[] {exp, cframe_cp_0, env, globals}));
		}
		public Flowable DispatchTailArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return DispatchTailOperand(exp, cframe, env, globals);
		}
		public Flowable DispatchTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
				((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SymbolAtoms.AmpersandFixString)) != null)
			{
				return BindTailCompound(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTailCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
				(! (((((exp == Compound.nil)) ? true : (! (exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Size, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts (&amp;String n) and passes (n) to BindTailBoundCompound, which binds Size=n.
		/// </summary>
		public Flowable DispatchTailBound(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
				((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SymbolAtoms.AmpersandString)) != null)
			{
				return BindTailBoundCompound(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTailBoundCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
				(! (((((exp == Compound.nil)) ? true : (! (exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Size, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProduceTrueResult(Environment env, Globals globals)
		{
			// Calls Segment with a two-element list: TRUE and the result of applying ArrowRes to
			// (Size). For Size=n the call is Segment(TRUE, ArrowRes(n)).
			return env.lookupVariable((SymbolAtom) SymbolAtoms.Segment).apply(((Sexp) (Globals.TRUE)).crossCons(env.lookupVariable((SymbolAtom) SymbolAtoms.ArrowRes).apply(env.lookupVariable((SymbolAtom) SymbolAtoms.Size).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// Clause 1 head follows clause 2's shape, but it matches the StringKeyword and
		/// FixStringKeyword functors instead of the ampersand forms.
		/// </summary>
		public Flowable DispatchListArguments(Compound exp, Environment env, Globals globals)
		{
			Frame _frame_ = PairFrame.nil;
			if
				(! (((((exp == Compound.nil)) ? true : (! (exp.cdr == Compound.nil))))))
			{
				return InterleaveListHead(exp.car, _frame_, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable InterleaveListHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable qframes = null;
			qframes = InterleaveListTail(exp, cframe, env, globals);
			// Label 2 adds the ArrayType binding to each frame that the keyword alternatives
			// produce.
			return qframes.flatmap(new GenericInternalFunction(this, 2, new object[] {exp, env, globals}));
		}
		public Flowable AddListHeadBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ArrayType, (Flowable) (exp)));
			return cframe;
		}
		public Flowable InterleaveListTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_cp_0 = cframe;
			Flowable success = null;
			success = DispatchListBound(exp, cframe, env, globals);
			// Label 1 defers the FixStringKeyword branch, and call routes it to DispatchListTail.
			return success.interleave(new GenericPromise(this, 1, new object[] {exp, cframe_cp_0, env, globals}));
		}
		public Flowable DispatchListTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return DispatchListOperand(exp, cframe, env, globals);
		}
		public Flowable DispatchListOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts the FixStringKeyword functor, whose single operand becomes Size.
			if
				((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SymbolAtoms.FixStringKeyword)) != null)
			{
				return BindListCompound(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindListCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
				(! (((((exp == Compound.nil)) ? true : (! (exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Size, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable DispatchListBound(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts the StringKeyword functor, whose single operand becomes Size.
			if
				((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) SymbolAtoms.StringKeyword)) != null)
			{
				return BindListBoundCompound(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindListBoundCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
				(! (((((exp == Compound.nil)) ? true : (! (exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Size, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProduceListResult(Environment env, Globals globals)
		{
			// Unlike ProduceTrueResult, this passes Size to Segment unchanged: Segment(TRUE, n).
			return env.lookupVariable((SymbolAtom) SymbolAtoms.Segment).apply(((Sexp) (Globals.TRUE)).crossCons(env.lookupVariable((SymbolAtom) SymbolAtoms.Size).crossCons((Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// Clause 0 matches any argument list, including the empty one, because it only wraps the
		/// list in a SegmentAtom bound to Something.
		/// </summary>
		public Flowable DispatchEmptyArguments(Compound exp, Environment env, Globals globals)
		{
			Frame _frame_ = PairFrame.nil;
			return AddEmptySegmentBinding(exp, exp, _frame_, env, globals);
		}
		public Flowable AddEmptySegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolAtoms.Something, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable ProduceEmptyResult(Environment env, Globals globals)
		{
			// Segment is called with an empty argument list, so the matched Something segment is
			// bound but this body does not use it.
			return env.lookupVariable((SymbolAtom) SymbolAtoms.Segment).apply((Compound) Compound.nil, null, globals);
		}
		/// <summary>
		/// Resumes a deferred step by label: 8, 5 and 2 receive the current frame as arg, 7, 4 and
		/// 1 take their frame from state, and 6, 3 and 0 evaluate a clause body for one frame. An
		/// unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 8:
				{
					result = StartArgumentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				break;

				case 7:
				{
					result = DispatchSexpArgument((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				}
				break;

				case 6:
				{
					// The body labels use this object's captured env, not a passed one, extended
					// with the head of arg, and the extended environment goes through
					// InternalFunction.addjoinresult before the body reads it back.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg).getHead());
					result = ProduceTrueResult(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				break;

				case 5:
				{
					result = AddHeadBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				break;

				case 4:
				{
					result = DispatchTailArgument((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				}
				break;

				case 3:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg).getHead());
					result = ProduceListResult(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				break;

				case 2:
				{
					result = AddListHeadBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				break;

				case 1:
				{
					result = DispatchListTail((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				}
				break;

				case 0:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg).getHead());
					result = ProduceEmptyResult(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				break;

			}
			return result;
		}
		/// <summary>
		/// Selects the clause that apply runs: 3 typed &amp;Array query, 2
		/// &amp;String/&amp;FixString, 1 keyword form, 0 catch-all. Any other value leaves success
		/// and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, since each apply and call receives globals again.
		/// </summary>
		public QueryClosure6(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp serves as a mode flag: when it is Callxoperator, clauses 2, 1 and 0 evaluate their
		/// body once per matching frame through flatmap. Otherwise, only the first frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable success = null;
			switch (closureid)
			{
				case 3:
				{
					success = MatchTypedArgument(args, env, globals);
					if
						(success != KStream.theEmptyStream)
					{
						// Clause 3 does not look at Callxoperator and always runs its body against
						// the single matched frame.
						result = RunDefinedQuery(env.adjoin((Frame) (success).getHead()), globals);
					}
				}
				break;

				case 2:
				{
					success = DispatchPrimaryArguments(args, env, globals);
					if
						(success != KStream.theEmptyStream)
					{
						if
							(exp != SymbolAtoms.Callxoperator)
						{
							result = ProduceTrueResult(env.adjoin((Frame) (success).getHead()), globals);
						}
						else
						{
							result = success.flatmap(new GenericInternalFunction(this, 6, new object[] {globals}));
						}
					}
				}
				break;

				case 1:
				{
					success = DispatchListArguments(args, env, globals);
					if
						(success != KStream.theEmptyStream)
					{
						if
							(exp != SymbolAtoms.Callxoperator)
						{
							result = ProduceListResult(env.adjoin((Frame) (success).getHead()), globals);
						}
						else
						{
							result = success.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));
						}
					}
				}
				break;

				case 0:
				{
					success = DispatchEmptyArguments(args, env, globals);
					if
						(success != KStream.theEmptyStream)
					{
						if
							(exp != SymbolAtoms.Callxoperator)
						{
							result = ProduceEmptyResult(env.adjoin((Frame) (success).getHead()), globals);
						}
						else
						{
							result = success.flatmap(new GenericInternalFunction(this, 0, new object[] {globals}));
						}
					}
				}
				break;

			}
			// Failure handling depends on exp: under Callxoperator a failed match yields the empty
			// stream, so the caller can go on to other closures.
			if
				(success == KStream.theEmptyStream)
			{
				if
					(exp == SymbolAtoms.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if
						(exp is SymbolAtom)
					{
						// Outside Callxoperator mode a symbol exp is returned unchanged as the
						// result of a failed match.
						result = exp;
					}
					else
					{
						// Any other non-matching exp is reported as an OutOfTheLanguageException.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but binds the new environment, and null is passed for
			// globals because the constructor ignores it.
			return new QueryClosure6(closureid, env, null);
		}
	}
}
