/*
 * Builds closures for an embedded evaluator that wrap a lambda with a type-info or hash table and
 * run it inside a TryCatch call that logs failures. Each closure picks its behaviour from
 * closureid: apply first binds the argument list into a frame (two named values, or the whole list
 * as Params), adjoins that frame onto the captured environment and then runs the matching body.
 * Closure 0 hands closure 1 to CreateOptiHash, and closure 4 hands closure 5 to
 * CreateTypeInfoHash. Closures 1 and 5 call TryCatch with the pairs 2/3 or 6/7: 2 and 6 apply
 * TheLambda to Params, and 3 and 7 log an error. Arguments that do not fit yield the empty stream,
 * the symbol itself or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_hmpcbm_wbst_mtq{
/// <summary>
/// Represents DataFile.
/// </summary>
public partial class DataFile : FileBase
{

	public DataFile()
	{
	}
} //end of class DataFile
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq{

/// <summary>
/// Represents ApplyAllClosure Function.
/// </summary>
[Serializable]
public class ApplyAllClosure : ClosureAtom
{
	/// <summary>
	/// Selects the body apply runs; ApplyAllClosure acts only for 0, and any other value leaves
	/// apply returning null.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// The globals argument is not stored; only the environment reaches ClosureAtom's constructor.
	/// </summary>
	public ApplyAllClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		closureid = cid;
	}


	/// <summary>
	/// Represents BuildFrame Function.
	/// </summary>
	public Flowable BuildFrame(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		// Only a list of exactly two elements matches, e.g. (f lib) binds TheLambda=f and
		// TypeLib=lib; any other length returns the empty stream as a no-match marker that apply
		// compares by reference.
		if (exp.Length() == 2)
		{
			aframe = aframe.addBinding(new Binding(SymbolNames.TheLambda, (Flowable) exp.car));
			exp = exp.cdr;
			aframe = aframe.addBinding(new Binding(SymbolNames.TypeLib, (Flowable) exp.car));
			exp = exp.cdr;
			return aframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	} //end of BuildFrame


	/// <summary>
	/// Represents InvokeProcedure Function.
	/// </summary>
	public Flowable InvokeProcedure(Environment env, Globals globals)
	{
		// Looks up Typeinfohash in the adjoined environment and applies it to the two-element list
		// (TheLambda TypeLib), passing null as exp.
		return env.lookupVariable(SymbolNames.Typeinfohash).apply(env.lookupVariable(SymbolNames.TheLambda).crossCons(env.lookupVariable(SymbolNames.TypeLib).crossCons(Compound.nil)), null, globals);
	} //end of InvokeProcedure


	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable resultEA = null;
		int label = closureid;
		if (label == 0)
		{
			// The frame is adjoined to the captured env field, so the lookups in InvokeProcedure
			// see the closure's defining scope plus the two new bindings.
			resultEA = BuildFrame(args, env, globals);
			if (resultEA != KStream.theEmptyStream)
			{
				result = InvokeProcedure(env.adjoin((Frame) resultEA.getHead()), globals);
			}
		}
		// Only a failed match reaches here; when closureid is not 0, resultEA stays null, so this
		// is skipped and null is returned.
		if (resultEA == KStream.theEmptyStream)
		{
			// Under the Callxoperator marker a mismatch yields the empty stream; a symbol exp is
			// returned unchanged; anything else raises OutOfTheLanguageException.
			if (exp == SymbolNames.Callxoperator)
			{
				result = KStream.theEmptyStream;
			}
			else
			if (exp is SymbolAtom)
			{
				result = exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	} //end of apply

	public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		// Keeps closureid and swaps in the new environment; globals is null because the
		// constructor discards it anyway.
		return new ApplyAllClosure(closureid, env, null);
	} //end of getcopy

} //end of class ApplyAllClosure

/// <summary>
/// Represents SolverClosure Function.
/// </summary>
[Serializable]
public class SolverClosure : ClosureAtom
{
	/// <summary>
	/// Picks one of eight bodies (0 to 7) in apply; this class itself creates ids 1, 2, 3, 5, 6 and
	/// 7, never 0 or 4.
	/// </summary>
	public int closureid = 0;

	public SolverClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		closureid = cid;
	}


	/// <summary>
	/// Represents BindSegmentFrame Function.
	/// </summary>
	public Flowable BindSegmentFrame(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		// Closure 4 expects exactly two values: the lambda, then the type info it is paired with.
		if (exp.Length() == 2)
		{
			aframe = aframe.addBinding(new Binding(SymbolNames.TheLambda, (Flowable) exp.car));
			exp = exp.cdr;
			aframe = aframe.addBinding(new Binding(SymbolNames.TypeInfo, (Flowable) exp.car));
			exp = exp.cdr;
			return aframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	} //end of BindSegmentFrame


	/// <summary>
	/// Represents BuildTypeInfoHash Function.
	/// </summary>
	public Flowable BuildTypeInfoHash(Environment env, Globals globals)
	{
		// Passes a new closure 5 whose environment already holds TheLambda and TypeInfo, so calls
		// CreateTypeInfoHash makes on it can reach the lambda; both values are unwrapped to host
		// objects and the result is wrapped back into an Sexp.
		return ImportUtils.wrapSexp((Sexp) TypeInfoHash.CreateTypeInfoHash((ClosureAtom) ImportUtils.unWrapAsObject(new SolverClosure(5, env, globals)), (Sexp) ImportUtils.unWrapAsObject(env.lookupVariable(SymbolNames.TypeInfo))));
	} //end of BuildTypeInfoHash


	/// <summary>
	/// Represents EvaluateSegment Function.
	/// </summary>
	public Flowable EvaluateSegment(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		// Accepts any argument list, including an empty one, so closures 1 and 5 never hit the
		// no-match path.
		return AddSegmentBinding(exp, exp, aframe, env, globals);
	} //end of EvaluateSegment


	/// <summary>
	/// Represents AddSegmentBinding Function.
	/// </summary>
	public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// For arguments (a b c) this binds Params to a segment over (a b c) with a nil tail.
		return cframe = cframe.addBinding(new Binding(SymbolNames.Params, (Flowable) new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
	} //end of AddSegmentBinding


	/// <summary>
	/// Represents InvokeWithClosures Function.
	/// </summary>
	public Flowable InvokeWithClosures(Environment env, Globals globals)
	{
		// Hands TryCatch closure 6, which takes no arguments, and closure 7, which takes a message
		// and a stack trace; both capture env, which holds Params and, through its parent,
		// TheLambda.
		return env.lookupVariable(SymbolNames.TryCatch).apply(new SolverClosure(6, env, globals).crossCons(new SolverClosure(7, env, globals).crossCons(Compound.nil)), null, globals);
	} //end of InvokeWithClosures


	/// <summary>
	/// Represents BindErrorPair Function.
	/// </summary>
	public Flowable BindErrorPair(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		// Closure 7 binds ExceptionMessage and StackTrace; ForceSolutions does not read them.
		if (exp.Length() == 2)
		{
			aframe = aframe.addBinding(new Binding(SymbolNames.ExceptionMessage, (Flowable) exp.car));
			exp = exp.cdr;
			aframe = aframe.addBinding(new Binding(SymbolNames.StackTrace, (Flowable) exp.car));
			exp = exp.cdr;
			return aframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	} //end of BindErrorPair


	/// <summary>
	/// Represents ForceSolutions Function.
	/// </summary>
	public Flowable ForceSolutions(Environment env, Globals globals)
	{
		// Logs TypeInfoErrorAtom at the error level and forces all solutions so the logging runs
		// at once; returning nil turns a caught failure into an empty list.
		env.lookupVariable(SymbolNames.Logmessage).apply(((Sexp)SharedAtoms.TypeInfoErrorAtom).crossCons(env.lookupVariable(SymbolNames.VbLogLevelError).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		return Compound.nil;
	} //end of ForceSolutions


	/// <summary>
	/// Represents AppendResults Function.
	/// </summary>
	public Flowable AppendResults(Environment env, Globals globals)
	{
		// Applies TheLambda to Params appended onto nil, which forwards the arguments closure 5
		// received.
		return env.lookupVariable(SymbolNames.TheLambda).apply(env.lookupVariable(SymbolNames.Params).crossAppend(Compound.nil), null, globals);
	} //end of AppendResults


	/// <summary>
	/// Represents BindPair Function.
	/// </summary>
	public Flowable BindPair(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		// The order here is Oldhash first, then TheLambda, the reverse of the lambda-first
		// binders.
		if (exp.Length() == 2)
		{
			aframe = aframe.addBinding(new Binding(SymbolNames.Oldhash, (Flowable) exp.car));
			exp = exp.cdr;
			aframe = aframe.addBinding(new Binding(SymbolNames.TheLambda, (Flowable) exp.car));
			exp = exp.cdr;
			return aframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	} //end of BindPair


	/// <summary>
	/// Represents BuildOptiHash Function.
	/// </summary>
	public Flowable BuildOptiHash(Environment env, Globals globals)
	{
		// The existing Khash and closure 1 go to CreateOptiHash; closure 1 captures env with
		// Oldhash and TheLambda bound, so calls from the new table reach the lambda through
		// TryCatch.
		return ImportUtils.wrapSexp((Sexp) OptiHashTable.CreateOptiHash((Khash) ImportUtils.unWrapAsObject(env.lookupVariable(SymbolNames.Oldhash)), (ClosureAtom) ImportUtils.unWrapAsObject(new SolverClosure(1, env, globals))));
	} //end of BuildOptiHash


	/// <summary>
	/// Represents EvaluateSegmentPair Function.
	/// </summary>
	public Flowable EvaluateSegmentPair(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		return AddSegmentFrame(exp, exp, aframe, env, globals);
	} //end of EvaluateSegmentPair


	/// <summary>
	/// Represents AddSegmentFrame Function.
	/// </summary>
	public Flowable AddSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(SymbolNames.Params, (Flowable) new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
	} //end of AddSegmentFrame


	/// <summary>
	/// Represents InvokeSolverPair Function.
	/// </summary>
	public Flowable InvokeSolverPair(Environment env, Globals globals)
	{
		// Same TryCatch shape as InvokeWithClosures, using closures 2 and 3, so a failure logs
		// OptiHashErrorAtom instead.
		return env.lookupVariable(SymbolNames.TryCatch).apply(new SolverClosure(2, env, globals).crossCons(new SolverClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
	} //end of InvokeSolverPair


	/// <summary>
	/// Represents BindSecondPair Function.
	/// </summary>
	public Flowable BindSecondPair(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		if (exp.Length() == 2)
		{
			aframe = aframe.addBinding(new Binding(SymbolNames.ExceptionMessage, (Flowable) exp.car));
			exp = exp.cdr;
			aframe = aframe.addBinding(new Binding(SymbolNames.StackTrace, (Flowable) exp.car));
			exp = exp.cdr;
			return aframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	} //end of BindSecondPair


	/// <summary>
	/// Represents ForceAllResults Function.
	/// </summary>
	public Flowable ForceAllResults(Environment env, Globals globals)
	{
		// Logs OptiHashErrorAtom at the error level, forces all solutions so the logging runs, and
		// returns nil.
		env.lookupVariable(SymbolNames.Logmessage).apply(((Sexp)SharedAtoms.OptiHashErrorAtom).crossCons(env.lookupVariable(SymbolNames.VbLogLevelError).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		return Compound.nil;
	} //end of ForceAllResults


	/// <summary>
	/// Represents AppendSolutions Function.
	/// </summary>
	public Flowable AppendSolutions(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolNames.TheLambda).apply(env.lookupVariable(SymbolNames.Params).crossAppend(Compound.nil), null, globals);
	} //end of AppendSolutions


	/// <summary>
	/// Callback for the flatmap calls in apply: label 1 comes from closure 5 and label 0 from
	/// closure 1, and state[0] holds the globals passed there.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
			case 1:
				// The adjoined environment is stored in the static InternalFunction.addjoinresult
				// before use, so this value is shared and overwritten on each call.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				{
					result = InvokeWithClosures(InternalFunction.addjoinresult, (Globals) state[0]);
				}

				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				{
					result = InvokeSolverPair(InternalFunction.addjoinresult, (Globals) state[0]);
				}

				break;
		}
		return result;
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable resultEA = null;
		// Each case builds a frame, or the empty stream when the arguments don't fit, and runs its
		// body only on a match; an id outside 0 to 7 leaves both locals null and returns null.
		switch (closureid)
		{
			case 7:
				resultEA = BindErrorPair(args, env, globals);
				if (resultEA != KStream.theEmptyStream)
				{
					result = ForceSolutions(env.adjoin((Frame) resultEA.getHead()), globals);
				}

				break;
			case 6:
				// Closure 6 matches only an empty argument list; PairFrame.nil adds no bindings,
				// so TheLambda and Params resolve from the captured env.
				if (args == Compound.nil)
				{
					resultEA = PairFrame.nil;
					result = AppendResults(env.adjoin((Frame) resultEA.getHead()), globals);
				}
				else
				{
					resultEA = KStream.theEmptyStream;
				}

				break;
			case 5:
				resultEA = EvaluateSegment(args, env, globals);
				if (resultEA != KStream.theEmptyStream)
				{
					// A direct call runs InvokeWithClosures once; under Callxoperator the frame is
					// flatmapped with label 1, so call does the same work and the result stays in
					// stream form.
					if (exp != SymbolNames.Callxoperator)
					{
						result = InvokeWithClosures(env.adjoin((Frame) resultEA.getHead()), globals);
					}
					else
					{
						result = resultEA.flatmap(new GenericInternalFunction(this, 1, (object) globals));
					}
				}
				break;
			case 3:
				resultEA = BindSecondPair(args, env, globals);
				if (resultEA != KStream.theEmptyStream)
				{
					result = ForceAllResults(env.adjoin((Frame) resultEA.getHead()), globals);
				}

				break;
			case 2:
				// Closure 2 mirrors closure 6, matching only an empty argument list.
				if (args == Compound.nil)
				{
					resultEA = PairFrame.nil;
					result = AppendSolutions(env.adjoin((Frame) resultEA.getHead()), globals);
				}
				else
				{
					resultEA = KStream.theEmptyStream;
				}

				break;
			case 1:
				resultEA = EvaluateSegmentPair(args, env, globals);
				if (resultEA != KStream.theEmptyStream)
				{
					// Same split as case 5, with InvokeSolverPair and label 0.
					if (exp != SymbolNames.Callxoperator)
					{
						result = InvokeSolverPair(env.adjoin((Frame) resultEA.getHead()), globals);
					}
					else
					{
						result = resultEA.flatmap(new GenericInternalFunction(this, 0, (object) globals));
					}
				}
				break;
			case 4:
				resultEA = BindSegmentFrame(args, env, globals);
				if (resultEA != KStream.theEmptyStream)
				{
					result = BuildTypeInfoHash(env.adjoin((Frame) resultEA.getHead()), globals);
				}

				break;
			case 0:
				resultEA = BindPair(args, env, globals);
				if (resultEA != KStream.theEmptyStream)
				{
					result = BuildOptiHash(env.adjoin((Frame) resultEA.getHead()), globals);
				}
				break;
		}
		// Mismatch handling matches ApplyAllClosure: the empty stream under Callxoperator, a
		// symbol exp returned as is, otherwise OutOfTheLanguageException.
		if (resultEA == KStream.theEmptyStream)
		{
			if (exp == SymbolNames.Callxoperator)
			{
				result = KStream.theEmptyStream;
			}
			else
			if (exp is SymbolAtom)
			{
				result = exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	} //end of apply

	public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		// Keeps closureid and takes the new environment; globals is null because the constructor
		// ignores it.
		return new SolverClosure(closureid, env, null);
	} //end of getcopy

} //end of class SolverClosure

} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
