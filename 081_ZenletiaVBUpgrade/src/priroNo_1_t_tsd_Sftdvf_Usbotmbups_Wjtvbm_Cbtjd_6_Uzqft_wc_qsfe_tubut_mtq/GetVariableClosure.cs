/*
 * Registers a type constructor that takes no arguments and gives each instance four methods, all
 * served by GetVariableClosure and chosen by an integer id. InstallEmptyForm binds the constructor
 * under a functor symbol. execbody installs the methods only when the environment is not yet
 * initialized, and it always resets TypeKeyword from AmpString. Id 0 stores its one argument into
 * TypeKeyword, id 1 reads it back, id 2 returns a fixed atom, and id 3 applies ColonTab to no
 * arguments. A call whose arguments do not fit falls back to the caller's exp or raises
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
	/// <summary>
	/// Constructor for an argument-free form. Its match adds no binding, which fits
	/// EvaluateReference needing no S.
	/// </summary>
	[Serializable] 
	public  class EmptyFormConstructor:TypeConstructor
	{
		
		/// <summary>
		/// Besides binding functor, the new constructor defines VbPrintItem in env as itself.
		/// </summary>
		public static Flowable InstallEmptyForm(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable(functor,new EmptyFormConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The methods are guarded by the initialization check, but TypeKeyword is redefined
			// from AmpString on every execbody call.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.SetType, new GetVariableClosure(0, env, globals));
				env.defineMethod(VbSymbols.GetTypeSymbol, new GetVariableClosure(1, env, globals));
				env.defineMethod(VbSymbols.GetStr, new GetVariableClosure(2, env, globals));
				env.defineMethod(VbSymbols.ToRes, new GetVariableClosure(3, env, globals));
			}
			
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpString).apply(Compound.nil, null, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// Only the empty argument list matches, and it yields the empty frame. Any argument
			// yields the empty stream.
			if (exp == Compound.nil)
			{
				return result;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		public EmptyFormConstructor(Environment e, Globals g) :base(VbSymbols.AmpTab)
		{
			env = e;
			globals = g;
			
			type = VbSymbols.VbPrintItem;
			// Both the type field and the VbPrintItem binding point at this constructor.
			e.defineVariable(VbSymbols.VbPrintItem, this);
			
		}
	}
	
	[Serializable] 
	public  class GetVariableClosure:ClosureAtom
	{
		
		/// <summary>
		/// 0 stores, 1 reads, 2 returns a fixed atom, 3 evaluates. The value survives getcopy.
		/// </summary>
		public int closureid = 0;
		
		public GetVariableClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable env2 = null;
			do 
			{
				// Ids 1 to 3 accept only an empty argument list. Otherwise env2 becomes the empty
				// stream, and the fallback below decides the result.
				if (closureid == 3)
				{
					if (args == Compound.nil)
					{
						env2 = PairFrame.nil;
						result = EvaluateReference(env.adjoin(env2.getHead()), globals);
					}
					else
					{
						env2 = KStream.theEmptyStream;
					}
					
				}
				else
				{
					if (closureid == 2)
					{
						if (args == Compound.nil)
						{
							env2 = PairFrame.nil;
							result = ReturnGetUnspecified(env.adjoin(env2.getHead()), globals);
						}
						else
						{
							env2 = KStream.theEmptyStream;
						}
						
					}
					else
					{
						if (closureid == 1)
						{
							if (args == Compound.nil)
							{
								env2 = PairFrame.nil;
								result = ReadGetValue(env.adjoin(env2.getHead()), globals);
							}
							else
							{
								env2 = KStream.theEmptyStream;
							}
							
						}
						else
						{
							if (closureid == 0)
							{
								// Exactly one argument binds NewType in a frame that is adjoined
								// to the closure's environment before StoreGetResult reads it.
								env2 = MatchGetArgument(args, env, globals);
								
								if (env2 != KStream.theEmptyStream)
								{
									result = StoreGetResult(env.adjoin(env2.getHead()), globals);
								}
								
							}
						}
					}
				}
				
				// Callxoperator as exp gives the empty stream, another symbol is returned
				// unchanged, and anything else raises OutOfTheLanguageException.
				if (env2 == KStream.theEmptyStream)
				{
					if (exp == VbSymbols.Callxoperator)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (exp is SymbolAtom)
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
			while (false);
			
			return result;
		}
		
		public Flowable EvaluateReference(Environment env,Globals globals)
		{
			// ColonTab is applied to no arguments. Unlike the evaluate methods of the one-argument
			// constructors, nothing is passed to it.
			return env.lookupVariable(VbSymbols.ColonTab).apply(Compound.nil, null, globals);
		}
		
		public Flowable ReturnGetUnspecified(Environment env,Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		}
		
		public Flowable ReadGetValue(Environment env,Globals globals)
		{
			return env.lookupVariable(VbSymbols.TypeKeyword);
		}
		
		public Flowable MatchGetArgument(Compound exp,Environment env,Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(VbSymbols.NewType, (Flowable) exp.car));
				
				return result;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable StoreGetResult(Environment env,Globals globals)
		{
			// Replaces TypeKeyword with the argument bound to NewType. A later id 1 call then
			// returns that argument.
			return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps closureid, rebinds to the given environment and stores no globals.
			return new GetVariableClosure(closureid, env,null);
		}
	}
}
