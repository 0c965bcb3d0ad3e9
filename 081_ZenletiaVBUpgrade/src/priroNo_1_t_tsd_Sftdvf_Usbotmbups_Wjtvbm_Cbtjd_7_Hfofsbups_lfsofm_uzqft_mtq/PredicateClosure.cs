/*
 * Implements a closure whose apply picks one of four clauses by closureid, and each clause accepts
 * only a call with exactly one argument equal to the TRUE or FALSE global. A matcher returns an
 * empty frame on success or theEmptyStream on failure. On success, apply adjoins that frame to the
 * captured environment and runs the clause body, which looks up a procedure variable there and
 * applies it. Ids 1 and 3 apply SymbolShort or SymbolDecimal to an empty list. Ids 0 and 2 read
 * GenerateCSharpFlag to choose between two cached one-element lists passed to SymbolUserType.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_uzqft_mtq
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using System.Runtime.ExceptionServices;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	
	
	/// <summary>
	/// Marked serializable, so closureid travels with the serialized closure alongside the base
	/// state.
	/// </summary>
	[Serializable()]
	public class PredicateClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the clause that apply runs: ids 0 and 2 accept TRUE, and ids 1 and 3 accept
		/// FALSE. The constructor sets it, and getcopy carries it into each copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env is kept, through the base constructor; globals is not read here, which is why
		/// getcopy can pass null.
		/// </summary>
		public PredicateClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher chosen by closureid on args. exp is consulted only when the match
		/// fails, and the clause body receives a new environment layered over the captured env
		/// rather than env itself.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable premark = null;
			// An id outside 0 to 3 matches no case, so premark stays null, the fallback below is
			// skipped and apply returns null.
			switch (closureid)
			{
				case 3:
				premark = MatchFalseArgs(args, env, globals);
				// Failure is signalled by the shared theEmptyStream instance, so this is a
				// reference test; any other value, including the empty frame PairFrame.nil, counts
				// as a match.
				if (premark != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The head of the match result is cast to Frame and adjoined, so the body
					// looks up its procedure variable in an environment extended by that frame.
					ret = ApplyNilProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(premark.getHead()))), globals);
				}
				break;
				case 2:
				premark = MatchTrueArgs(args, env, globals);
				if (premark != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ret = DispatchFalsePredicate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(premark.getHead()))), globals);
				}
				break;
				case 1:
				premark = MatchFalseOperands(args, env, globals);
				if (premark != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ret = ApplyNilAlternative(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(premark.getHead()))), globals);
				}
				break;
				case 0:
				premark = MatchTrueOperands(args, env, globals);
				if (premark != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ret = DispatchTruePredicate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(premark.getHead()))), globals);
				}
				break;
			}
			// Reached only when the clause did not match; the outcome then depends on exp alone,
			// not on args.
			if (premark == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A call tagged with SymbolCallXOperator gets the empty stream, meaning no result,
				// instead of an error.
				if (exp == SymbolAtoms.SymbolCallXOperator)
				{
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is handed back unchanged as the result.
					ret = exp;
				}
				else
				{
					// Every other exp raises OutOfTheLanguageException carrying that exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Rebinds the same clause id to the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PredicateClosure(closureid, env, null);
		}
		
		public Flowable MatchFalseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame envadjoin = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a list of exactly one element that equalp FALSE. (FALSE) matches; ()
			// fails on the first test; a two-element list fails on cdr before car is compared. The
			// success value PairFrame.nil binds no variables.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
			{
				return envadjoin;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyNilProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up SymbolDecimal in the adjoined environment and applies it to the empty list
			// with a null exp.
			return env.lookupVariable(SymbolAtoms.SymbolDecimal).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public Flowable MatchTrueArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame envadjoin = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same shape test as MatchFalseArgs, but the single element must equalp TRUE.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))))
			{
				return envadjoin;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable DispatchFalsePredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result;
			// Reference test against the FALSE global: any head other than that object, whatever
			// its value, selects the first branch.
			if (env.lookupVariable(SymbolAtoms.GenerateCSharpFlag).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The argument list is built on first use, stored in a static StringAtoms field
				// and reused afterwards, so all instances share it. Both branches pass a
				// one-element list to SymbolUserType and differ only in that element.
				result = env.lookupVariable(SymbolAtoms.SymbolUserType).apply((StringAtoms.CachedCompound16 != null ? StringAtoms.CachedCompound16 : StringAtoms.CachedCompound16 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableShortName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				
				result = env.lookupVariable(SymbolAtoms.SymbolUserType).apply((StringAtoms.CachedCompound17 != null ? StringAtoms.CachedCompound17 : StringAtoms.CachedCompound17 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableShortTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			return result;
		}
		
		public Flowable MatchFalseOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame envadjoin = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same test as MatchFalseArgs; here it gates clause 1 instead of clause 3.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
			{
				return envadjoin;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyNilAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies SymbolShort to the empty list; it has the same shape as ApplyNilProcedure
			// but uses a different variable.
			return env.lookupVariable(SymbolAtoms.SymbolShort).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public Flowable MatchTrueOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame envadjoin = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same test as MatchTrueArgs; here it gates clause 0.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))))
			{
				return envadjoin;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable DispatchTruePredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result;
			// Same flag test and caching scheme as DispatchFalsePredicate, using CachedCompound18
			// and CachedCompound19 with the NullableByteName and NullableByteTypeName elements.
			if (env.lookupVariable(SymbolAtoms.GenerateCSharpFlag).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = env.lookupVariable(SymbolAtoms.SymbolUserType).apply((StringAtoms.CachedCompound18 != null ? StringAtoms.CachedCompound18 : StringAtoms.CachedCompound18 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableByteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				
				result = env.lookupVariable(SymbolAtoms.SymbolUserType).apply((StringAtoms.CachedCompound19 != null ? StringAtoms.CachedCompound19 : StringAtoms.CachedCompound19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableByteTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			return result;
		}
	}
}
