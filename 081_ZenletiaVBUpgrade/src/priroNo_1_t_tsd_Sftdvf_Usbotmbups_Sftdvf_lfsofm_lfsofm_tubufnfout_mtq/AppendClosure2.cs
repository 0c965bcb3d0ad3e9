/*
 * Defines Kablok runtime pattern types for a do-statement and a call without parentheses, plus the
 * closures that build their results. A type constructor's match walks the argument list in order:
 * fixed leading elements are type-checked and bound first, then every remaining element must pass
 * a per-element type check and is bound as one segment. Execbody installs a closure as the ResTo
 * method on the match environment if that environment is not yet initialized. When that closure is
 * applied with no arguments, it reads the bindings from match and applies a target to a rebuilt
 * argument list. The cached TRUE and FALSE argument lists on MigrationConstants are state shared
 * across all calls.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
	[Serializable]
	public class AppendClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; only 0 is handled, and getcopy carries the value over.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Applies DoTarget to the list (Body Condition . segment elements). If IsEmptySegment,
		/// applied to a one-element list holding the EvalCondBeforeFirstTime segment, returns
		/// anything but FALSE, the segment used is the result of applying Segment to (FALSE).
		/// Otherwise the matched segment is used as it stands.
		/// </summary>
		public Flowable BuildResult(Environment env, Globals globals)
		{
			Flowable doTarget = env.lookupVariable(ParserSymbols.DoTarget);
			Flowable body = env.lookupVariable(ParserSymbols.Body);
			Flowable condition = env.lookupVariable(ParserSymbols.Condition);
			Flowable segment;
			if (env.lookupVariable(ParserSymbols.IsEmptySegment).apply(env.lookupVariable(ParserSymbols.EvalCondBeforeFirstTime).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				Compound falseArgs = MigrationConstants.FalseArgList;
				// The one-element (FALSE) list is built once on first use and then reused on later
				// calls.
				if (falseArgs == null)
				{
					falseArgs = new Compound(Globals.FALSE, Compound.nil);
					MigrationConstants.FalseArgList = falseArgs;
				}
				segment = env.lookupVariable(ParserSymbols.Segment).apply(falseArgs, null, globals);
			}
			else
			{
				segment = env.lookupVariable(ParserSymbols.EvalCondBeforeFirstTime);
			}
			// Appending the segment onto nil splices its elements in, so segment b1 b2 gives (Body
			// Condition b1 b2).
			return doTarget.apply(body.crossCons(condition.crossCons(segment.crossAppend((Flowable)Compound.nil))), null, globals);
		}

		public AppendClosure2(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// With id 0 and no arguments, BuildResult runs on the captured environment extended by an
		/// empty frame. Extra arguments mark the call as failed. After a failure, CallXOperator
		/// yields the empty stream, any other symbol is returned unchanged, and a non-symbol
		/// throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable flowable = null;
			Flowable frame = null;
			int num = closureid;
			if (num == 0)
			{
				if (args == Compound.nil)
				{
					frame = PairFrame.nil;
					flowable = BuildResult(base.env.adjoin((Frame)frame.getHead()), globals);
				}
				else
				{
					frame = KStream.theEmptyStream;
				}
			}
			if (frame == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					flowable = KStream.theEmptyStream;
				}
				else
				{
					if (!(exp is SymbolAtom))
					{
						throw new OutOfTheLanguageException(exp);
					}
					flowable = exp;
				}
			}
			return flowable;
		}

		/// <summary>
		/// The copy keeps closureid but is bound to the given environment; globals are not kept by
		/// the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AppendClosure2(closureid, env, null);
		}
	}

	[Serializable]
	public class PairSegmentConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds a new constructor under functor; its constructor also registers it under
		/// RStatement.
		/// </summary>
		public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new PairSegmentConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo, (Flowable)new AppendClosure2(0, env, globals));
			}
		}

		/// <summary>
		/// Matches (S E b1 … bn): S must be an RStatement bound as Body, E an RExpression bound as
		/// Condition, and the rest must all be RBool. For example, (S E) matches with an empty
		/// segment, and (S E b1 x) fails with the empty stream when x is not RBool.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || !AMHelper.isType(ParserSymbols.RStatement, exp.car, env, globals))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(ParserSymbols.Body, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || !AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(ParserSymbols.Condition, (Flowable)exp.car));
			exp = exp.cdr;
			return MatchSegment(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Binds EvalCondBeforeFirstTime to a SegmentAtom that starts at iseg, then advances its
		/// end past each element that passes the check. The frame carrying that binding is returned
		/// only if the whole list is used up.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			Frame frame = cframe;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.EvalCondBeforeFirstTime, (Flowable)segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = CheckElementType(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// When a check yields more than one frame, matching resumes for each frame
					// through call label 0 with the remaining list, so each branch gets its own
					// segment from iseg to its own end.
					if (!flowable.isSingletonStream())
					{
						return flowable.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
					frame = (Frame)flowable.getHead();
					segmentAtom.setEnd(exp);
					continue;
				}
				// Reached with a non-nil exp, so FinishMatch returns the empty stream.
				return FinishMatch(exp, cframe, env, globals);
			}
			return FinishMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// On success returns the incoming frame unchanged, adding no bindings.
		/// </summary>
		public Flowable CheckElementType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(ParserSymbols.RBool, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The flatmap continuation for MatchSegment: state holds the remaining list, segment
		/// start, environment and globals, and arg is the frame from the check.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result;
			switch (label)
			{
			case 0:
				result = MatchSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			default:
				result = null;
				break;
			}
			return result;
		}

		/// <summary>
		/// The constructor registers itself under RStatement in e, so building one overwrites
		/// whatever that symbol held before.
		/// </summary>
		public PairSegmentConstructor(Environment e, Globals g)
			: base(ParserSymbols.Do)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement, (Flowable)this);
		}
	}

	[Serializable]
	public class SegmentApplyClosure : ClosureAtom
	{
		public int closureid = 0;

		/// <summary>
		/// Applies CallNoparenTarget to (Prog . CallNoparenName elements), using the bindings set
		/// by SegmentTypeConstructor.match.
		/// </summary>
		public Flowable ComputeResult(Environment env, Globals globals)
		{
			return ((Flowable)env.lookupVariable(ParserSymbols.CallNoparenTarget)).apply((Flowable)((Flowable)env.lookupVariable(ParserSymbols.Prog)).crossCons((Flowable)((Flowable)env.lookupVariable(ParserSymbols.CallNoparenName)).crossAppend((Flowable)Compound.nil)), null, globals);
		}

		public SegmentApplyClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same protocol as AppendClosure2.apply: id 0 with no arguments computes the result, and
		/// any other argument list goes to the failure branch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable flowable = null;
			Flowable frame = null;
			int num = closureid;
			if (num == 0)
			{
				if (args == Compound.nil)
				{
					frame = PairFrame.nil;
					flowable = ComputeResult(base.env.adjoin((Frame)frame.getHead()), globals);
				}
				else
				{
					frame = KStream.theEmptyStream;
				}
			}
			if (frame == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					flowable = KStream.theEmptyStream;
				}
				else
				{
					if (!(exp is SymbolAtom))
					{
						throw new OutOfTheLanguageException(exp);
					}
					flowable = exp;
				}
			}
			return flowable;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new SegmentApplyClosure(closureid, env, null);
		}
	}

	[Serializable]
	public class SegmentTypeConstructor : TypeConstructor
	{
		public static Flowable DefineSegmentType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new SegmentTypeConstructor(env, globals));
		}

		/// <summary>
		/// Unlike PairSegmentConstructor, this also runs RunMatching on every call and forces all
		/// of its solutions.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo, (Flowable)new SegmentApplyClosure(0, env, globals));
			}
			RunMatching(env, globals).forceAllSolutions();
		}

		/// <summary>
		/// Checks the head of Prog. If it is an IdMarker functor form with exactly one argument,
		/// that argument is bound as Name, and the expression from SetInsideCall over Prog is
		/// applied to the cached (TRUE) list. Otherwise nil is returned.
		/// </summary>
		public Flowable RunMatching(Environment env, Globals globals)
		{
			Sexp car = ((Flowable)env.lookupVariable(ParserSymbols.Prog)).getHead();
			Frame frame = PairFrame.nil;
			Flowable flowable = CheckFunctor(car, frame, env, globals);
			if (flowable != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flowable.getHead());
				Flowable insideCall = MUtils.the_sexecuting(ParserSymbols.SetInsideCall, env.lookupVariable(ParserSymbols.Prog));
				Compound trueArgs = MigrationConstants.TrueArgList;
				// Built once and reused, in the same way as FalseArgList.
				if (trueArgs == null)
				{
					trueArgs = new Compound(Globals.TRUE, Compound.nil);
					MigrationConstants.TrueArgList = trueArgs;
				}
				return insideCall.apply(trueArgs, null, globals);
			}
			return Compound.nil;
		}

		public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker)) != null)
			{
				// Only the argument list after the functor is passed on, and it must hold exactly
				// one element.
				return BindSingleton(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a list of exactly one element. Both () and (a b) give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches (P e1 … en): P is bound as Prog and every later element must be an RExpression,
		/// bound together as the CallNoparenName segment.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(ParserSymbols.Prog, (Flowable)exp.car));
			exp = exp.cdr;
			return MatchSegments(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Follows the same segment-walk rules as PairSegmentConstructor.MatchSegment, but binds
		/// CallNoparenName.
		/// </summary>
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			Frame frame = cframe;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.CallNoparenName, (Flowable)segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = CheckElementType(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (!flowable.isSingletonStream())
					{
						return flowable.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
					frame = (Frame)flowable.getHead();
					segmentAtom.setEnd(exp);
					continue;
				}
				return FinishSegments(exp, cframe, env, globals);
			}
			return FinishSegments(exp, cframe, env, globals);
		}

		public Flowable CheckElementType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable FinishSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation for MatchSegments; labels other than 0 give null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result;
			switch (label)
			{
			case 0:
				result = MatchSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			default:
				result = null;
				break;
			}
			return result;
		}

		public SegmentTypeConstructor(Environment e, Globals g)
			: base(ParserSymbols.CallNoparen)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement, (Flowable)this);
		}
	}

	[Serializable]
	public class ConsApplyClosure : ClosureAtom
	{
		public int closureid = 0;

		/// <summary>
		/// Applies CallTarget to (Prog . CallName elements), which needs Prog, CallName and
		/// CallTarget to be bound in env.
		/// </summary>
		public Flowable ComputeResult(Environment env, Globals globals)
		{
			return ((Flowable)env.lookupVariable(ParserSymbols.CallTarget)).apply((Flowable)((Flowable)env.lookupVariable(ParserSymbols.Prog)).crossCons((Flowable)((Flowable)env.lookupVariable(ParserSymbols.CallName)).crossAppend((Flowable)Compound.nil)), null, globals);
		}

		public ConsApplyClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same protocol as the other closures: id 0 with no arguments computes the result, and
		/// otherwise the failure branch returns the empty stream, returns the symbol, or throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable flowable = null;
			Flowable frame = null;
			int num = closureid;
			if (num == 0)
			{
				if (args == Compound.nil)
				{
					frame = PairFrame.nil;
					flowable = ComputeResult(base.env.adjoin((Frame)frame.getHead()), globals);
				}
				else
				{
					frame = KStream.theEmptyStream;
				}
			}
			if (frame == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					flowable = KStream.theEmptyStream;
				}
				else
				{
					if (!(exp is SymbolAtom))
					{
						throw new OutOfTheLanguageException(exp);
					}
					flowable = exp;
				}
			}
			return flowable;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ConsApplyClosure(closureid, env, null);
		}
	}
}
