/*
 * Defines the behaviour of a type constructed with AmpAccessWrite: four closures over one
 * environment, sharing its TypeKeyword variable. PairTypeConstructor3.execbody creates them as
 * VariableOpsClosure instances with ids 0 to 3 under GetStr, SetType, GetTypeSymbol and ToRes,
 * then binds TypeKeyword to the result of applying AmpInteger. VariableOpsClosure.apply validates
 * the argument count and hands the call to the helper for its id.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
	[Serializable]
	public class VariableOpsClosure:ClosureAtom
	{
		/// <summary>
		/// Returns the helper's value on a good call; on a bad argument count the result depends
		/// only on exp, as decided below the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable f2 = null;
			{
				switch(closureid)
				{
					case 3: 
						{
							if (args == Compound.nil)
							{
								f2 = PairFrame.nil;
								result = ApplyDeferredLookup(env.adjoin((Frame)f2.getHead()), globals);
							}
							else
							{
								f2 = KStream.theEmptyStream;;
							}
						}
						break;
					case 2: 
						{
							if (args == Compound.nil)
							{
								f2 = PairFrame.nil;
								result = LookupBoundVariable(env.adjoin((Frame)f2.getHead()), globals);
							}
							else
							{
								f2 = KStream.theEmptyStream;;
							}
						}
						break;
					case 1: 
						{
							// BindArgumentFrame returns either a one-binding frame or the empty
							// stream; only the frame leads to AssignFromBinding.
							f2 = BindArgumentFrame((Compound)args, env, globals);
							if (f2 != KStream.theEmptyStream)
							{
								result = AssignFromBinding(env.adjoin((Frame)f2.getHead()), globals);
							}
						}
						break;
					case 0: 
						{
							if (args == Compound.nil)
							{
								f2 = PairFrame.nil;
								result = ReturnConstantValue(env.adjoin((Frame)f2.getHead()), globals);
							}
							else
							{
								f2 = KStream.theEmptyStream;;
							}
						}
						break;
				}
			}
			// Reached only on an arity mismatch; an id with no case leaves f2 null, skips this and
			// returns null.
			if (f2 == KStream.theEmptyStream)
			{
				if (exp == VbSymbols.Callxoperator)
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
		public VariableOpsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Id 3 applies the value bound to ColonVbAccessWrite with an empty argument list and null
		/// exp, returning whatever it yields.
		/// </summary>
		public  Flowable ApplyDeferredLookup(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonVbAccessWrite).apply((Compound)Compound.nil, null, globals);
		}
		public  Flowable LookupBoundVariable(Environment env, Globals globals)
		{
            return  env.lookupVariable(VbSymbols.TypeKeyword);
		}
		/// <summary>
		/// For example, (t) gives a frame with NewType bound to t, while () and (t u) give the
		/// empty stream.
		/// </summary>
		public  Flowable BindArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((((exp == Compound.nil)?true:(exp.cdr != Compound.nil))))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				result = result.addBinding(new Binding(VbSymbols.NewType, (Flowable)exp.car));
				return result;
			}
		}
		/// <summary>
		/// Copies NewType into TypeKeyword, so GetTypeSymbol then reports the value last passed to
		/// SetType.
		/// </summary>
		public  Flowable AssignFromBinding(Environment env, Globals globals)
		{
			return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
		}
		public  Flowable ReturnConstantValue(Environment env, Globals globals)
		{
            return VbKeywordAtoms.EmptyString;
		}
		public int closureid = 0;
		/// <summary>
		/// Gives the same operation bound to env; the constructor ignores globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new VariableOpsClosure(this.closureid, env, null);
		}
	}
	[Serializable]
	public class PairTypeConstructor3:TypeConstructor
	{
		public override void execbody(Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr,new VariableOpsClosure(0,env,globals));
				env.defineMethod(VbSymbols.SetType,new VariableOpsClosure(1,env,globals));
				env.defineMethod(VbSymbols.GetTypeSymbol,new VariableOpsClosure(2,env,globals));
				env.defineMethod(VbSymbols.ToRes,new VariableOpsClosure(3,env,globals));
			}
			// Evaluated on each execbody call, after the guarded definitions, so TypeKeyword
			// starts from AmpInteger's current result each time.
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpInteger).apply((Compound)Compound.nil, null, globals));
		}
		/// <summary>
		/// Binds functor to a new constructor, which has already bound itself under VbFileAccess in
		/// env.
		/// </summary>
		public static Flowable DefinePairInstance(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new PairTypeConstructor3(env, globals));
		}
		public PairTypeConstructor3(Environment e, Globals g):base(VbSymbols.AmpAccessWrite)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbFileAccess;
			e.defineVariable(VbSymbols.VbFileAccess, this);
		}
		/// <summary>
		/// Succeeds with an empty frame only when there are no arguments.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
