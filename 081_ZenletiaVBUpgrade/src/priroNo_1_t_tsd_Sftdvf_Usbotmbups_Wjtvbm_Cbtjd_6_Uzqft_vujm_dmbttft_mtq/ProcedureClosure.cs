/*
 * Implements four procedures in one closure class, and closureid chooses among them when apply
 * runs. Id 3 returns its single argument, and id 1 accepts any argument list and returns nil. Id 0
 * accepts only an empty list and applies z165211 to the z165205 value. Id 2 searches its arguments
 * for matches and calls z165213 with the pieces it binds. apply uses either the first matching
 * frame or, when exp is z165195, flatmaps over all of them; lazy continuations re-enter through
 * call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
	[Serializable]
	public class ProcedureClosure : ClosureAtom
	{

		public Flowable BindOneArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || ((object) exp.cdr != (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(Symbols.z165257, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ReadArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z165257);
		}

		/// <summary>
		/// Binds z165227 to the first argument and hands the remainder to InterleaveSegments; an
		/// empty list fails at once.
		/// </summary>
		public Flowable BindLeadingArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil))
			{
				frame = frame.addBinding(new Binding(Symbols.z165227, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return InterleaveSegments(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Scans exp for a position where EvaluateTail succeeds, with m65220 bound to a segment
		/// from iseg to the current position, which starts empty. The first success is interleaved
		/// with a label-3 promise that resumes the scan one item later. The promise starts from
		/// iframe, which lacks this call's m65220 binding, so the remaining alternatives are
		/// produced lazily, each with a fresh segment.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame iframe = (Frame)cframe;
			Flowable res = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.m65220, (Flowable)seg));
		
		    while(!((object) exp == (object) Compound.nil))
		    {
				if (!((object) (res = EvaluateTail(exp, cframe, env, globals)) == (object) KStream.theEmptyStream))
				{
				    return res.interleave(new GenericPromise(this, 3, exp, iseg, iframe, env, globals));		} 
				else 
				{
				    exp = exp.cdr;
					seg.setEnd(exp);
				} 			     
			}
			return EvaluateTail(exp, cframe, env, globals);
		}

		public Flowable EvaluateTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// True only when exactly one item remains, so within InterleaveSegments only the last
			// argument is tried. Example: for (a s1 s2 t), z165227 is a, m65220 spans s1 s2, and t
			// must be a SegmentAtom whose items are searched.
			if (!((object) exp == (object) Compound.nil || ((object) exp.cdr != (object) Compound.nil)))
			{
				return EvaluateSegmentItem(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegmentItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return EvaluateSegmentsInterleaved(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan shape as InterleaveSegments, but every position is tried, with m65242 bound to
		/// the items before it. Each success is interleaved with a label-2 promise that resumes at
		/// the next item.
		/// </summary>
		public Flowable EvaluateSegmentsInterleaved(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame iframe = (Frame)cframe;
			Flowable res = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.m65242, (Flowable)seg));
	  	
		    while(!((object) exp == (object) Compound.nil))
		    {
				if (!((object) (res = FlatMapItems(exp, cframe, env, globals)) == (object) KStream.theEmptyStream))
				{
				    return res.interleave(new GenericPromise(this, 2, exp, iseg, iframe, env, globals));		} 
				else 
				{
				    exp = exp.cdr;
					seg.setEnd(exp);
				} 			     
			}
			return FlatMapItems(exp, cframe, env, globals);
			
		}

		public Flowable FlatMapItems(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				// Each frame from EvaluateFunctor goes to call label 1 together with the items
				// after the matched one, which BindRestSegment binds as m65232.
				Flowable flow = EvaluateFunctor(exp.car, cframe, env, globals);
				return flow.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindRestSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.m65232, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// When WfeHelper.wfeFunctorCheckExpression accepts the item against m65230, its
			// non-null result is cast to Compound and its cdr is matched; otherwise the item
			// yields nothing.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
			{
				return MatchTwoElementForm(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTwoElementForm(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The pair must start with a value equalp to the bound z165227 argument. Example: with
			// z165227 bound to a, (a v) binds z165221 to v, while (b v) and (a v w) fail.
			if (exp.Length() == 2)
			{
				if (!cframe.getBinding(Symbols.z165227).firstValue().equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(Symbols.z165221, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ApplyCrossAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Calls the z165213 value with m65220's items followed by the z165221 value, combined
			// through crossAppend and crossCons.
			return env.lookupVariable(Symbols.z165213).apply(env.lookupVariable(Symbols.m65220).crossAppend(env.lookupVariable(Symbols.z165221).crossCons(Compound.nil)), null, globals);
		}

		public Flowable StartBinding(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
		
			// Binds m65218 to the whole argument list as one segment, so this step cannot fail.
			return cframe = cframe.addBinding(new Binding(Symbols.m65218, (Flowable)new SegmentAtom(exp, Compound.nil)));
			
		}

		public Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return Compound.nil;
		}

		public Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Calls the z165211 value with a one-element list built from z165205, which
			// ObjectTypeConstructor.execbody defines.
			return env.lookupVariable(Symbols.z165211).apply(env.lookupVariable(Symbols.z165205).crossCons(Compound.nil), null, globals);
		}

		public int closureid = 0;

		public ProcedureClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Resumes work queued by the promises and functions created above; state holds the values
		/// handed to them, in order. Labels 0 and 4 run their body in the environment extended with
		/// the head frame of arg. Label 1 receives the matched frame itself, and labels 2 and 3
		/// restart a scan one item past state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 4: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyCrossAppend(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3: 
					result = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
					break;
				case 2: 
					result = EvaluateSegmentsInterleaved(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
					break;
				case 1: 
					result = BindRestSegment((Compound) state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnNil(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}

		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The constructor keeps only the id and the environment, so passing null globals loses
			// nothing.
			return new ProcedureClosure(closureid, env, null);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable flag = null;
			switch (closureid)
			{
				case 3: 
					flag = BindOneArgument(args, env, globals);
					if (!((object) flag == (object) KStream.theEmptyStream))
					{
						result = ReadArgument(env.adjoin((Frame)flag.getHead()), globals);
					}
					break;
				case 2: 
					flag = BindLeadingArgument(args, env, globals);
					if (!((object) flag == (object) KStream.theEmptyStream))
					{
						// Unless exp is z165195, only the first frame is used; with z165195, every
						// frame from the lazy search produces a result through label 4.
						if (((object) exp != (object) Symbols.z165195))
						{
							result = ApplyCrossAppend(env.adjoin((Frame)flag.getHead()), globals);
						}
						else
						{
							result = flag.flatmap(new GenericInternalFunction(this, 4, globals));
						}
					}
					break;
				case 1: 
					flag = StartBinding(args, env, globals);
					if (!((object) flag == (object) KStream.theEmptyStream))
					{
						if (((object) exp != (object) Symbols.z165195))
						{
							result = ReturnNil(env.adjoin((Frame)flag.getHead()), globals);
						}
						else
						{
							result = flag.flatmap(new GenericInternalFunction(this, 0, globals));
						}
					}
					break;
				case 0: 
					// Id 0 has no matching step: an empty list succeeds with no bindings, and
					// anything else fails.
					if (((object) args == (object) Compound.nil))
					{
						flag = PairFrame.nil;
						result = ApplyCrossCons(env.adjoin((Frame)flag.getHead()), globals);
					}
					else
					{
						flag = KStream.theEmptyStream;
					}
					break;
			}
			// On failure, z165195 yields the empty stream, any other symbol is returned as the
			// result, and anything else throws OutOfTheLanguageException.
			if (((object) flag == (object) KStream.theEmptyStream))
			{
				if (((object) exp == (object) Symbols.z165195))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
	}

}
