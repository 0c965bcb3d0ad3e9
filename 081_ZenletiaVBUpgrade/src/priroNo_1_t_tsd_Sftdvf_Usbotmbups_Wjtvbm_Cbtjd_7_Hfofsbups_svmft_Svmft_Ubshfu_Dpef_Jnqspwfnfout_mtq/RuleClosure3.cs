/*
 * Implements a rule closure and two type matchers for an s-expression rule evaluator.
 * RuleClosure3.apply dispatches on closureid. Each branch checks that the argument list holds
 * exactly one element, builds a binding frame, and evaluates a body in the closure's environment
 * extended with that frame. When no frame results, apply falls back to an empty stream, the symbol
 * itself, or an exception. LeftTypeMatcher and RightTypeMatcher register themselves in their
 * environment when constructed, then match either a bare PercentFalse/PercentTrue form or a
 * PercentParen form wrapping one element of their type, with the second alternative tried lazily
 * through interleave.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq {
	[Serializable()]
	public class RuleClosure3:ClosureAtom
	{
#region Properties
#endregion
#region Constructor
		/// <summary>
		/// Selects which of the four branches apply runs (0 to 3); getcopy carries it into the
		/// copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed on to the base; the globals argument is not kept.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
			
		}
#endregion
#region BodyApplys
public Flowable ProcessSingleArgument(Compound exp, Environment env, Globals globals)
{
	Frame cframe = (PairFrame) PairFrame.nil;
	// One-element argument lists only: (a) passes, while () and (a b) both give the empty stream.
	// The empty frame is returned as the single match because nothing is bound.
	if (((Compound) exp) == Compound.nil || ((Compound) exp.cdr) != Compound.nil)
	{
		return KStream.theEmptyStream;
	}
	else
	{
		return cframe;
	}
}

/// <summary>
/// Ignores its arguments, so branch 3 makes any one-argument call yield FALSE.
/// </summary>
public Flowable ReturnFalse(Environment env, Globals globals)
{
	return Globals.FALSE;
}

/// <summary>
/// Same arity check as ProcessSingleArgument, then the lone element is matched as a compound, which
/// may yield a stream of frames.
/// </summary>
public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals)
{
	Frame cframe = (PairFrame) PairFrame.nil;
	if (((Compound) exp) == Compound.nil || ((Compound) exp.cdr) != Compound.nil)
	{
		return KStream.theEmptyStream;
	}
	else
	{
		return FlatMapMatch(exp.car, cframe, env, globals);
	}
}

/// <summary>
/// flatmap with label 0 sends each frame from CheckAndMatch through call into BindExpression, so
/// every resulting frame also binds OriginalStructure to exp.
/// </summary>
public Flowable FlatMapMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	Flowable result;
	result = CheckAndMatch(exp, cframe, env, globals);
	Flowable matches = result;
	RuleClosure3 self = this;
	int label = 0;
	object[] args = new object[]{exp, env, globals};
	return matches.flatmap(new GenericInternalFunction(self, label, args));
}

public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// addBinding's result is what gets returned, so the reassignment is what carries the new
	// binding out.
	cframe = cframe.addBinding(new Binding(ParserSymbols.OriginalStructure, (Flowable) exp));
	return cframe;
}

public Flowable CheckAndMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// wfeCheckExpression rejects by returning null; its non-null result replaces exp and is cast
	// to Compound, so accepted expressions must be compounds.
	if (((Sexp) (exp = WfeHelper.wfeCheckExpression(exp))) != null)
	{
		return BindFirstAndRest((Compound) exp, cframe, env, globals);
	}
	else
	{
		return KStream.theEmptyStream;
	}
}

public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// A nil compound fails. Otherwise Functor binds the car, e.g. (f a b) binds Functor to f and
	// passes (a b) on.
	if (((Compound) exp) != Compound.nil)
	{
		cframe = cframe.addBinding(new Binding(ParserSymbols.Functor, (Flowable) exp.car));
		exp = exp.cdr;
	}
	else
	{
		return KStream.theEmptyStream;
	}
	return BindSegment(exp, exp, cframe, env, globals);
}

public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
	// Rest binds a SegmentAtom over the remaining list up to nil, so for (f a b) Rest covers (a
	// b).
	return cframe
		.addBinding(new Binding(ParserSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
}

/// <summary>
/// Needs Functor, Rest, MapSegment and Eval in env. NewRest is MapSegment applied to a fresh
/// branch-2 closure and Rest, evaluating each element depth-first; it is forced before the next
/// step reads it. Functor is then evaluated against the optimized environment, the resulting
/// procedure is applied to NewRest, and Result holds the forced value.
/// </summary>
public Flowable EvaluateRuleBody(Environment env, Globals globals)
{
	((Sexp) env.defineVariable(ParserSymbols.NewRest, env.lookupVariable(ParserSymbols.MapSegment).apply(
				new RuleClosure3(2, env, globals).crossCons(
					env.lookupVariable(ParserSymbols.Rest).crossCons(Compound.nil)), null, globals)))
			.forceAllSolutions();

	((Sexp) env
			.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(env
					.lookupVariable(ParserSymbols.Functor).crossCons(
						((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(
					env.lookupVariable(ParserSymbols.NewRest).crossAppend(Compound.nil), null, globals)))
			.forceAllSolutions();
	return env.lookupVariable(ParserSymbols.Result);
}

/// <summary>
/// Same arity check; binds X to the lone element, e.g. (a) gives X = a. Branch 2 uses it for each
/// element mapped over Rest.
/// </summary>
public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
{
	Frame cframe = (PairFrame) PairFrame.nil;
	if (((Compound) exp) == Compound.nil || ((Compound) exp.cdr) != Compound.nil)
	{
		return KStream.theEmptyStream;
	}
	else
	{
		cframe = cframe.addBinding(new Binding(ParserSymbols.X, (Flowable) exp.car));
		return cframe;
	}
}

/// <summary>
/// Applies EvalDepthFirst to the one-element list holding X.
/// </summary>
public Flowable ApplyElement(Environment env, Globals globals)
{
	return env.lookupVariable(ParserSymbols.EvalDepthFirst).apply(
		env.lookupVariable(ParserSymbols.X).crossCons(Compound.nil), null, globals);
}

/// <summary>
/// Behaves exactly like BindSingleElement but serves branch 0.
/// </summary>
public Flowable BindLeadElement(Compound exp, Environment env, Globals globals)
{
	Frame cframe = (PairFrame) PairFrame.nil;
	if (((Compound) exp) == Compound.nil || ((Compound) exp.cdr) != Compound.nil)
	{
		return KStream.theEmptyStream;
	}
	else
	{
		cframe = cframe.addBinding(new Binding(ParserSymbols.X, (Flowable) exp.car));
		return cframe;
	}
}

/// <summary>
/// Evaluates X with the optimized environment as Eval's second argument, forces every solution into
/// Result, then reads Result back.
/// </summary>
public Flowable RunOptimizedRule(Environment env, Globals globals)
{
	((Sexp) env
			.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(env
					.lookupVariable(ParserSymbols.X).crossCons(
						((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)))
			.forceAllSolutions();
	return env.lookupVariable(ParserSymbols.Result);
}


		/// <summary>
		/// Continuation for flatmap. Label 0 comes from FlatMapMatch with state {exp, env,
		/// globals}; label 1 comes from apply branch 1 with state {globals}.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1 :
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult, which all instances share, before the body
					// runs in it.
					InternalFunction.addjoinresult = (Environment) env.adjoin((Frame) arg.getHead());
					result = EvaluateRuleBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0 :
					result = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
#endregion

		/// <summary>
		/// exp is the caller's operator; it decides between evaluating all frames or one, and what
		/// to return when no frame matches.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable temp_1 = null;
			bool temp_2 = default(bool);
			switch (closureid)
			{
				
		case 0:
		temp_1 = this.BindLeadElement(((Compound) args), ((Environment) env), ((Globals) globals));
		// Reference comparison against the shared empty stream tells whether the arity check or
		// the match failed.
		temp_2 = ((Flowable) temp_1) == KStream.theEmptyStream;
		if (!(temp_2))
		{
			// Only the head frame is used, so later frames from the binder are ignored.
			result = RunOptimizedRule(((Environment) env).adjoin((Frame) temp_1.getHead()),
							((Globals) globals));
		}
		break;
	case 1:
		temp_1 = this.MatchFirstElement(((Compound) args), ((Environment) env), ((Globals) globals));
		temp_2 = ((Flowable) temp_1) == KStream.theEmptyStream;
		if (!(temp_2))
		{
			// For CallXOperator, every matching frame runs EvaluateRuleBody through call label 1
			// and the results are flattened; otherwise only the first frame's body runs.
			temp_2 = ((Flowable) exp) == ParserSymbols.CallXOperator;
			if (!(temp_2))
			{
				result = EvaluateRuleBody(((Environment) env).adjoin((Frame) temp_1.getHead()),
							((Globals) globals));
			}
			else
			{
				Flowable frames = ((Flowable) temp_1);
				RuleClosure3 self = this;
				int label = 1;
				object[] state = new object[]{((Globals) globals)};
				result = frames.flatmap(new GenericInternalFunction(self, label, state));
			}
		}
		break;
	case 2:
		temp_1 = this.BindSingleElement(((Compound) args), ((Environment) env), ((Globals) globals));
		temp_2 = ((Flowable) temp_1) == KStream.theEmptyStream;
		if (!(temp_2))
		{
			result = ApplyElement(((Environment) env).adjoin((Frame) temp_1.getHead()),
							((Globals) globals));
		}
		break;
	case 3:
		temp_1 = this.ProcessSingleArgument(((Compound) args), ((Environment) env), ((Globals) globals));
		temp_2 = ((Flowable) temp_1) == KStream.theEmptyStream;
		if (!(temp_2))
		{
			result = ReturnFalse(((Environment) env).adjoin((Frame) temp_1.getHead()),
							((Globals) globals));
		}
		break;
			}
			// Runs when the branch produced no frame. A CallXOperator caller gets the empty
			// stream, a symbol exp is returned unchanged, and anything else throws
			// OutOfTheLanguageException. For example, branch 2 applied to (a b) with exp a symbol
			// s returns s.
			temp_2 = ((Flowable) temp_1) != KStream.theEmptyStream;
			if (!(temp_2))
			{
				temp_2 = ((Flowable) exp) != ParserSymbols.CallXOperator;
				if (!(temp_2))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					temp_2 = !(((Flowable) exp) is SymbolAtom);
					if (!(temp_2))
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
		/// Keeps closureid and rebinds to env; null globals is harmless because the constructor
		/// does not store it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new RuleClosure3(closureid, env, null/*globals*/);
		}
    }
	/// <summary>
	/// Matches PercentFalse with no arguments, or PercentParen wrapping exactly one element for
	/// which isType FalseForReplacement holds; each success yields the empty frame unchanged.
	/// </summary>
	[Serializable()]
	public class LeftTypeMatcher:Property
	{
#region Properties
#endregion
#region Constructor
		/// <summary>
		/// Constructing the matcher registers it in env under FalseForReplacement, so creating a
		/// second one adds it before the first.
		/// </summary>
		public LeftTypeMatcher(Environment e, Globals g)
		{
			
			{env = e; globals = g; type = ParserSymbols.FalseForReplacement;env.defineVariable(ParserSymbols.FalseForReplacement, this);}
		}
#endregion
#region BodyApplys
/// <summary>
/// Succeeds only when nothing follows the functor.
/// </summary>
public Flowable MatchEmptyLeftTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (((Compound) exp) == Compound.nil)
	{
		return cframe;
	}
	else
	{
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Matching always starts from the empty frame.
/// </summary>
public override Flowable smatch(Sexp exp, Environment env, Globals globals)
{
	Flowable result = null;
	Frame cframe = (PairFrame) PairFrame.nil;
	result = InterleaveLeftMatch(exp, cframe, env, globals);
	return result;
}

public Flowable CheckWrappedLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	return MatchLeftBody(exp, cframe, env, globals);
}

public Flowable MatchSingleLeftType(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// Needs exactly one wrapped element, and then that element must pass the FalseForReplacement
	// type check.
	bool temp = ((Compound) exp) == Compound.nil || ((Compound) exp.cdr) != Compound.nil;
	if (!(temp))
	{
		temp = AMHelper.isType(ParserSymbols.FalseForReplacement, exp.car, env, globals);
		if (!(temp))
		{
			return KStream.theEmptyStream;
		}
		else			return cframe;
	}
	else
	{
		return KStream.theEmptyStream;
	}
}

public Flowable MatchLeftTail(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// wfeFunctorCheckExpression gives null unless exp has functor PercentFalse; the cdr holds that
	// form's arguments.
	if (((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentFalse))) != null)
	{
		return MatchEmptyLeftTail(((Compound) exp).cdr, cframe, env, globals);
	}
	else
	{
		return KStream.theEmptyStream;
	}
}

public Flowable MatchLeftBody(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentParen))) != null)
	{
		return MatchSingleLeftType(((Compound) exp).cdr, cframe, env, globals);
	}
	else
	{
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// The PercentFalse result comes first. The PercentParen alternative is wrapped in a GenericPromise
/// with label 0, so call computes it only when interleave asks; temp_16 keeps the starting frame
/// for it.
/// </summary>
public Flowable InterleaveLeftMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	Frame temp_16 = cframe;
	Flowable temp_17 = null;
	temp_17 = MatchLeftTail(exp, cframe, env, globals);
	Flowable matches = temp_17;
	LeftTypeMatcher self = this;
	int label = 0;
	object[] args = new object[]{exp, temp_16, env, globals};
	return matches.interleave(new GenericPromise(self, label, args));
}


		/// <summary>
		/// Label 0 resumes the deferred PercentParen match.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				 
		case 0:
		result = CheckWrappedLeft(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
		break;
			}
			return result;
		}
#endregion
    }
	/// <summary>
	/// Mirrors LeftTypeMatcher, using TrueForReplacement and PercentTrue instead.
	/// </summary>
	[Serializable()]
	public class RightTypeMatcher:Property
	{
#region Properties
#endregion
#region Constructor
		/// <summary>
		/// Construction sets type and registers this instance in env under TrueForReplacement.
		/// </summary>
		public RightTypeMatcher(Environment e, Globals g)
		{
			
			{env = e; globals = g; type = ParserSymbols.TrueForReplacement;env.defineVariable(ParserSymbols.TrueForReplacement, this);}
		}
#endregion
#region BodyApplys
public Flowable MatchRightEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (((Compound) exp) == Compound.nil)
	{
		return cframe;
	}
	else
	{
		return KStream.theEmptyStream;
	}
}

public override Flowable smatch(Sexp exp, Environment env, Globals globals)
{
	Flowable result = null;
	Frame cframe = (PairFrame) PairFrame.nil;
	result = InterleaveRightMatch(exp, cframe, env, globals);
	return result;
}

public Flowable CheckWrappedRight(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	return MatchRightBody(exp, cframe, env, globals);
}

public Flowable MatchRightBody(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentParen))) != null)
	{
		return MatchSingleRightType(((Compound) exp).cdr, cframe, env, globals);
	}
	else
	{
		return KStream.theEmptyStream;
	}
}

public Flowable MatchSingleRightType(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// Needs exactly one wrapped element, and that element must pass the TrueForReplacement type
	// check.
	bool temp = ((Compound) exp) == Compound.nil || ((Compound) exp.cdr) != Compound.nil;
	if (!(temp))
	{
		temp = AMHelper.isType(ParserSymbols.TrueForReplacement, exp.car, env, globals);
		if (!(temp))
		{
			return KStream.theEmptyStream;
		}
		else			return cframe;
	}
	else
	{
		return KStream.theEmptyStream;
	}
}

public Flowable MatchRightTypeWrapper(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// Accepts only a PercentTrue form; its arguments must then be empty.
	if (((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentTrue))) != null)
	{
		return MatchRightEmptyTail(((Compound) exp).cdr, cframe, env, globals);
	}
	else
	{
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Tries the PercentTrue form first and defers the PercentParen alternative to call label 0 through
/// interleave.
/// </summary>
public Flowable InterleaveRightMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	Frame temp_13 = cframe;
	Flowable temp_14 = null;
	temp_14 = MatchRightTypeWrapper(exp, cframe, env, globals);
	Flowable matches = temp_14;
	RightTypeMatcher self = this;
	int label = 0;
	object[] args = new object[]{exp, temp_13, env, globals};
	return matches.interleave(new GenericPromise(self, label, args));
}


		/// <summary>
		/// Label 0 resumes the deferred PercentParen match with the captured exp, frame and
		/// environment.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				 
		case 0:
		result = CheckWrappedRight(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
		break;
			}
			return result;
		}
#endregion
    }
}
