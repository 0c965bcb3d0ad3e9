/*
 * Gives a type object four methods sharing one variable, VbSymbols.TypeKeyword, in the environment
 * they close over. ListTypeConstructor2.execbody installs one AssignOpsClosure per method name,
 * each with its own closureid, then gives TypeKeyword a starting value from AmpInteger. apply
 * picks the helper by closureid: id 2 reads TypeKeyword, id 1 overwrites it, id 3 calls
 * ColonVbAccessRead and id 0 returns a fixed atom.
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
	public class AssignOpsClosure:ClosureAtom
	{
		/// <summary>
		/// Checks arity and dispatches together: ids 0, 2 and 3 need an empty args list, id 1 needs
		/// exactly one element, and a mismatch sets f2 to the empty stream. An id outside 0 to 3
		/// leaves f2 and result null, so null is returned.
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
								result = ApplyLookupTarget(env.adjoin((Frame)f2.getHead()), globals);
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
								result = LookupValue(env.adjoin((Frame)f2.getHead()), globals);
							}
							else
							{
								f2 = KStream.theEmptyStream;;
							}
						}
						break;
					case 1: 
						{
							// For args (x), f2 binds NewType to x and the assignment runs in env
							// extended by that frame; for () or (x y) nothing is assigned.
							f2 = BindFirstArgument((Compound)args, env, globals);
							if (f2 != KStream.theEmptyStream)
							{
								result = AssignVariable(env.adjoin((Frame)f2.getHead()), globals);
							}
						}
						break;
					case 0: 
						{
							if (args == Compound.nil)
							{
								f2 = PairFrame.nil;
								result = ReturnConstantOutcome(env.adjoin((Frame)f2.getHead()), globals);
							}
							else
							{
								f2 = KStream.theEmptyStream;;
							}
						}
						break;
				}
			}
			// On an arity mismatch, Callxoperator as exp gives the empty stream, any other symbol
			// comes back unchanged, and anything else throws.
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
		public AssignOpsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public  Flowable ApplyLookupTarget(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonVbAccessRead).apply((Compound)Compound.nil, null, globals);
		}
		public  Flowable LookupValue(Environment env, Globals globals)
		{
            return  env.lookupVariable(VbSymbols.TypeKeyword);
		}
		public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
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
		/// Takes NewType from the frame bound in case 1 and stores it as TypeKeyword, which id 2
		/// then returns.
		/// </summary>
		public  Flowable AssignVariable(Environment env, Globals globals)
		{
			return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
		}
		public  Flowable ReturnConstantOutcome(Environment env, Globals globals)
		{
            return VbKeywordAtoms.EmptyString;
		}
		public int closureid = 0;
		/// <summary>
		/// Keeps the same closureid over a new env; the constructor does not keep globals, so
		/// passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AssignOpsClosure(this.closureid, env, null);
		}
	}
	[Serializable]
	public class ListTypeConstructor2:TypeConstructor
	{
		public override void execbody(Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr,new AssignOpsClosure(0,env,globals));
				env.defineMethod(VbSymbols.SetType,new AssignOpsClosure(1,env,globals));
				env.defineMethod(VbSymbols.GetTypeSymbol,new AssignOpsClosure(2,env,globals));
				env.defineMethod(VbSymbols.ToRes,new AssignOpsClosure(3,env,globals));
			}
			// Unlike the method definitions, this runs on every execbody call, defining
			// TypeKeyword again from a fresh AmpInteger call.
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpInteger).apply((Compound)Compound.nil, null, globals));
		}
		public static Flowable DefineListInstance(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new ListTypeConstructor2(env, globals));
		}
		/// <summary>
		/// Also binds itself under VbFileAccess in e, so after DefineListInstance the object is
		/// reachable by that name and by functor.
		/// </summary>
		public ListTypeConstructor2(Environment e, Globals g):base(VbSymbols.AmpAccessRead)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbFileAccess;
			e.defineVariable(VbSymbols.VbFileAccess, this);
		}
		/// <summary>
		/// Matches only an empty argument list, giving an empty frame; any argument yields the
		/// empty stream.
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
