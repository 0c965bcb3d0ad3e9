/*
 * Attaches four methods to a type object, all working on the TypeKeyword variable of the
 * environment they close over. FrameTypeConstructor.execbody defines them once per environment as
 * ReferenceOpsClosure instances numbered 0 to 3, then sets TypeKeyword from AmpInteger.
 * ReferenceOpsClosure.apply routes each call by that number to a helper. Id 1 writes TypeKeyword,
 * id 2 reads it, id 3 invokes ColonVbAccessReadWrite with no arguments and id 0 returns a fixed
 * atom.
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
	public class ReferenceOpsClosure:ClosureAtom
	{
		/// <summary>
		/// f2 records whether the arguments fit: the empty stream means they did not, and then
		/// result is chosen after the switch rather than by a helper.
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
								result = ApplyReferenceLookup(env.adjoin((Frame)f2.getHead()), globals);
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
								result = LookupReference(env.adjoin((Frame)f2.getHead()), globals);
							}
							else
							{
								f2 = KStream.theEmptyStream;;
							}
						}
						break;
					case 1: 
						{
							// Exactly one argument passes; the frame binds NewType to it, e.g. (v)
							// gives NewType = v, which AssignReference reads back.
							f2 = BindReferenceFrame((Compound)args, env, globals);
							if (f2 != KStream.theEmptyStream)
							{
								result = AssignReference(env.adjoin((Frame)f2.getHead()), globals);
							}
						}
						break;
					case 0: 
						{
							if (args == Compound.nil)
							{
								f2 = PairFrame.nil;
								result = ReturnReferenceConstant(env.adjoin((Frame)f2.getHead()), globals);
							}
							else
							{
								f2 = KStream.theEmptyStream;;
							}
						}
						break;
				}
			}
			// For a rejected call this gives the empty stream when exp is Callxoperator, and exp
			// itself when it is any other symbol.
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
					// A non-symbol exp on a mismatched call ends evaluation with an exception.
					throw new OutOfTheLanguageException(exp); 
				}
			}
			return result;
		}
		public ReferenceOpsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public  Flowable ApplyReferenceLookup(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonVbAccessReadWrite).apply((Compound)Compound.nil, null, globals);
		}
		public  Flowable LookupReference(Environment env, Globals globals)
		{
            return  env.lookupVariable(VbSymbols.TypeKeyword);
		}
		/// <summary>
		/// Returns the empty stream unless exp has exactly one element: nil fails the first test,
		/// and two or more elements fail the cdr test.
		/// </summary>
		public  Flowable BindReferenceFrame(Compound exp, Environment env, Globals globals)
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
		public  Flowable AssignReference(Environment env, Globals globals)
		{
			// Replaces TypeKeyword with the argument bound as NewType; the next id 2 call returns
			// it.
			return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
		}
		public  Flowable ReturnReferenceConstant(Environment env, Globals globals)
		{
            return VbKeywordAtoms.EmptyString;
		}
		/// <summary>
		/// Selects the branch in apply; it is set once in the constructor and carried into copies
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		public override ClosureAtom getcopy(Environment env)
		{
			return new ReferenceOpsClosure(this.closureid, env, null);
		}
	}
	[Serializable]
	public class FrameTypeConstructor:TypeConstructor
	{
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are defined only while env is not yet initialized, so repeated runs keep the
			// existing closures.
			if(!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr,new ReferenceOpsClosure(0,env,globals));
				env.defineMethod(VbSymbols.SetType,new ReferenceOpsClosure(1,env,globals));
				env.defineMethod(VbSymbols.GetTypeSymbol,new ReferenceOpsClosure(2,env,globals));
				env.defineMethod(VbSymbols.ToRes,new ReferenceOpsClosure(3,env,globals));
			}
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpInteger).apply((Compound)Compound.nil, null, globals));
		}
		public static Flowable DefineFrameInstance(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new FrameTypeConstructor(env, globals));
		}
		/// <summary>
		/// Passes AmpAccessReadWrite to the base, sets type to VbFileAccess and binds the new
		/// object under that name in e.
		/// </summary>
		public FrameTypeConstructor(Environment e, Globals g):base(VbSymbols.AmpAccessReadWrite)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbFileAccess;
			e.defineVariable(VbSymbols.VbFileAccess, this);
		}
		/// <summary>
		/// Only an empty argument list matches.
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
