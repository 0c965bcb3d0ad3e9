/*
 * Implements pattern-matching closures for the rule evaluator, with closureid choosing which of
 * four rules apply runs. Each rule first requires exactly one argument and builds a binding frame
 * from its parts. When the match succeeds, it either evaluates a body in the closure environment
 * adjoined with the first frame or, when the caller passes Symbols.z165195, maps that body over
 * every frame. Nested matching and body steps go through flatmap with GenericInternalFunction
 * objects, which re-enter call with a numeric label and a state array, so the labels used in
 * apply, the helpers and call must stay in step.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
	[Serializable]
	public class ConditionalClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 3 and 2 match functor pairs, 1 binds its argument as is, and
		/// 0 matches a segment.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not used; only the environment is passed to the base closure.
		/// </summary>
		public ConditionalClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Requires exactly one argument. For example, (x) goes on to match x, while () or (x y)
		/// yield the empty stream.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSexp(exp.car, emptyFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// WfeHelper returns null unless the expression is a compound headed by Symbols.m65230.
			// On success, exp is replaced by the checked form, whose cdr holds the operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m65230))!=null)
			{
				return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly two operands: for (m65230 p q), Symbols.z165173 is bound to p and
		/// Symbols.m65280 to q. One operand or three fail with the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z165173, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m65280, exp.car));
				exp = exp.cdr;
				// The frame itself is returned as the match result. apply reads it back through
				// getHead and casts it to Frame.
				return (Flowable)cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the Symbols.m65296 value to the z165173 binding and runs each result through
		/// SelectWhenTrue. If the first outcome is Globals.FALSE, the list passed to Symbols.m65196
		/// starts with the z165173 value; otherwise it starts empty. In both cases the list ends
		/// with the result of applying Symbols.m65270 to the m65280 binding.
		/// </summary>
		public Flowable ReduceBranches(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m65196).apply((Compound)(env.lookupVariable(Symbols.m65296).apply((Compound)env.lookupVariable(Symbols.z165173).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 6, env, globals)).getHead() == Globals.FALSE?env.lookupVariable(Symbols.z165173):(Flowable)Compound.nil).crossAppend((Flowable)env.lookupVariable(Symbols.m65270).apply((Compound)env.lookupVariable(Symbols.m65280).crossCons((Flowable)Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Used as label 6. A still-symbolic value aborts the reduction with an exception.
		/// Globals.FALSE triggers a second test that applies Symbols.z165295 to the same binding
		/// and passes the result on through label 5. Any other value is returned unchanged.
		/// </summary>
		public Flowable SelectWhenTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(Symbols.z165295).apply((Compound)env.lookupVariable(Symbols.z165173).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 5, env, globals));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Used as label 5. It rejects symbolic values just as SelectWhenTrue does and passes every
		/// constant through, FALSE included.
		/// </summary>
		public Flowable SelectWhenFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Rule 2 entry: the single argument must be a SegmentAtom, otherwise the match yields the
		/// empty stream.
		/// </summary>
		public Flowable EvaluateArguments(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSegmentArgument(exp.car, emptyFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only the first element of the segment is matched; an empty segment fails.
		/// </summary>
		public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 3 carries the remaining elements. For the segment ((m65230 a b) (m65230 c
				// d)), the frame gets z165173=a, m65280=b, m65276=(m65230 a b), and m65182 bound
				// to a segment holding (m65230 c d).
				return EvaluateOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentAll(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The iseg argument is unused; the tail alone becomes an open segment with a nil end.
			return cframe = cframe.addBinding(new Binding(Symbols.m65182, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			// ResolveFunctor reassigns only its own copy of exp, so label 2 below still receives
			// the whole original element.
			result = ResolveFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 2, exp, env, globals));
		}
		/// <summary>
		/// Used as label 2 to record the whole matched element under Symbols.m65276.
		/// </summary>
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m65276, exp));
			return cframe;
		}
		public Flowable ResolveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m65230))!=null)
			{
				return BindOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z165173, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m65280, exp.car));
				exp = exp.cdr;
				return (Flowable)cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies Symbols.m65270 to the m65276 binding and to the m65182 segment separately,
		/// appends both results, and applies Symbols.m65196 to the combined list.
		/// </summary>
		public Flowable BuildAppendResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m65196).apply((Compound)env.lookupVariable(Symbols.m65270).apply((Compound)env.lookupVariable(Symbols.m65276).crossCons((Flowable)Compound.nil), null, globals).crossAppend(env.lookupVariable(Symbols.m65270).apply((Compound)env.lookupVariable(Symbols.m65182).crossCons((Flowable)Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule 1 binds any single argument to Symbols.m65272, and its body returns that binding,
		/// so the argument passes through unchanged.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				emptyFrame = (Frame)emptyFrame.addBinding(new Binding(Symbols.m65272, exp.car));
				return emptyFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable LookupSingleArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m65272);
		}
		/// <summary>
		/// Rule 0 entry, shaped like rule 2 but binding the pair to z165227 and z165221 and the
		/// tail to z165267.
		/// </summary>
		public Flowable EvaluateSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSegmentAtom(exp.car, emptyFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 0 binds the rest of the segment once the first element has matched.
				return ResolveSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentSequenceBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentSequenceBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.z165267, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ResolveSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m65230))!=null)
			{
				return BindPairOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-operand rule as BindPairArguments, but with the z165227 and z165221 symbols.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z165227, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z165221, exp.car));
				exp = exp.cdr;
				return (Flowable)cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the Symbols.z165213 value to a one-element list holding the second operand; the
		/// first operand and the tail binding are not used here.
		/// </summary>
		public Flowable ApplyToOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z165213).apply((Compound)env.lookupVariable(Symbols.z165221).crossCons((Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// exp acts as a mode flag as well as the fallback value. Symbols.z165195 requests results
		/// for every matching frame; any other value evaluates the body only on the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bexp = null;
			switch(closureid)
			{
			case 3:
			{
				bexp = EvaluateHead(args, env, globals);
				if (bexp != KStream.theEmptyStream)
				{
					if (exp != Symbols.z165195)
					{
						result = ReduceBranches(env.adjoin((Frame)bexp.getHead()), globals);
					}
					else
					{
						// Label 7 makes call adjoin each frame in turn and run ReduceBranches on
						// it.
						result = bexp.flatmap(new GenericInternalFunction(this, 7, globals));
					}
				}
				break;
			}
			case 2:
			{
				bexp = EvaluateArguments(args, env, globals);
				if (bexp != KStream.theEmptyStream)
				{
					if (exp != Symbols.z165195)
					{
						result = BuildAppendResult(env.adjoin((Frame)bexp.getHead()), globals);
					}
					else
					{
						result = bexp.flatmap(new GenericInternalFunction(this, 4, globals));
					}
				}
				break;
			}
			case 1:
			{
				bexp = BindSingleArgument(args, env, globals);
				if (bexp != KStream.theEmptyStream)
				{
					result = LookupSingleArgument(env.adjoin((Frame)bexp.getHead()), globals);
				}
				break;
			}
			case 0:
			{
				bexp = EvaluateSingleOperand(args, env, globals);
				if (bexp != KStream.theEmptyStream)
				{
					if (exp != Symbols.z165195)
					{
						result = ApplyToOperand(env.adjoin((Frame)bexp.getHead()), globals);
					}
					else
					{
						result = bexp.flatmap(new GenericInternalFunction(this, 1, globals));
					}
				}
				break;
			}
			}
			// Runs when the match failed. In all-frames mode the result is empty; otherwise a
			// symbol is returned unevaluated, and any other expression is outside what these rules
			// accept.
			if (!(bexp != KStream.theEmptyStream))
			{
				if (exp == Symbols.z165195)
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
		/// <summary>
		/// Continuation entry for GenericInternalFunction. state holds the extra constructor
		/// arguments in order: labels 7, 4 and 1 carry only globals; labels 6 and 5 carry
		/// environment and globals; labels 3, 2 and 0 carry a payload, then environment and
		/// globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
			case 7:
			{
				// The static shared InternalFunction.addjoinresult is written and read straight
				// away, so each label uses the environment it just built. Labels 4 and 1 follow
				// the same pattern.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ReduceBranches(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			case 6:
			{
				result = SelectWhenTrue(arg, (Environment)state[0], (Globals)state[1]);
				break;
			}
			case 5:
			{
				result = SelectWhenFalse(arg, (Environment)state[0], (Globals)state[1]);
				break;
			}
			case 4:
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildAppendResult(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			case 3:
			{
				result = BindSegmentAll((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			case 2:
			{
				result = AddExpressionBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			case 1:
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ApplyToOperand(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			case 0:
			{
				result = BindSegmentSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			}//End Switch
			return result;
		}
		/// <summary>
		/// Gives a closure with the same rule id over a new environment, which the constructor's
		/// unused globals parameter allows to be null.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalClosure(this.closureid, env, null);
		}
	}//End of class ConditionalClosure
}//End of namespace
