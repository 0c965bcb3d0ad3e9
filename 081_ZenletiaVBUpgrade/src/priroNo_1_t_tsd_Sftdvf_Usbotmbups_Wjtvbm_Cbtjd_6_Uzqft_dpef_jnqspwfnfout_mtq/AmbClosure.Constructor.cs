/*
 * Applies a closure whose behaviour is chosen by a numeric id: each id pairs a method that builds
 * a stream of frames from the call arguments with a method that evaluates in the closure's
 * environment extended by the first frame. When the builder yields the empty stream, the result
 * depends on the expression passed in. It returns the empty stream for the Callx operator and the
 * expression itself for a symbol, and it throws for anything else. Copies keep the id but rebind
 * to a new environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime;

public partial class AmbClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	
	/// <summary>
	/// Selects which builder and evaluator pair apply uses; getcopy carries it into the copy.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// The globals argument is not stored, so getcopy can pass null for it.
	/// </summary>
	public AmbClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	{
		this.closureid = cid;
	}
	
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = null;
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable c_Renamed = null;
		// Ids outside 0 to 4 match no case, so both locals stay null, the empty-stream check below
		// is false, and apply returns null.
		switch (closureid)
		{
			case 4: 
				c_Renamed = BuildSecondBindingFrame(args, env, globals);
				if (c_Renamed != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result_Renamed = EvaluateBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) c_Renamed.getHead()), globals);
				}
				break;
			
			case 2: 
				c_Renamed = BuildQuotedArgFrame(args, env, globals);
				if (c_Renamed != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result_Renamed = EvaluateNegation(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) c_Renamed.getHead()), globals);
				}
				break;
			
			case 3: 
				c_Renamed = BuildFirstBindingFrame(args, env, globals);
				if (c_Renamed != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result_Renamed = SolveAssignment(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) c_Renamed.getHead()), globals);
				}
				break;
			
			case 1: 
				c_Renamed = BuildSingleArgFrame(args, env, globals);
				if (c_Renamed != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result_Renamed = RunEnvironmentSetup(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) c_Renamed.getHead()), globals);
				}
				break;
			
			case 0: 
				c_Renamed = BuildBindingFrame(args, env, globals);
				if (c_Renamed != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// This compares references, so only the exact Callx operator instance takes
					// the other branch.
					if ((object) exp != (object) SymbolCatalog.CallxOperator)
					{
						result_Renamed = ApplyCrossAppendRule(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) c_Renamed.getHead()), globals);
					}
					else
					{
						// For the Callx operator, every frame in the stream goes through internal
						// function 0 with the globals, not just the head frame.
						result_Renamed = c_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
					}
				}
				break;
			
		}
		// Runs only when a builder produced no frames.
		if (c_Renamed == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			if ((object) exp == (object) SymbolCatalog.CallxOperator)
			{
				result_Renamed = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				// A symbol comes back unchanged as the result.
				result_Renamed = exp;
			}
			else
			{
				throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return result_Renamed;
	}
	
	/// <summary>
	/// Rebinds to the given environment while keeping the same id.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new AmbClosure(closureid, env, null);
	}
}
}
