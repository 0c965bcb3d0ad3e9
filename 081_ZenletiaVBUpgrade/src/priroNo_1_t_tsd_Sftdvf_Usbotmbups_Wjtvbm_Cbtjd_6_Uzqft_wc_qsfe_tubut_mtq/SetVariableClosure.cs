/*
 * Registers a one-argument type constructor whose four methods are served by SetVariableClosure
 * and chosen by an integer id. The layout matches ConsListClosure, but the base is given AmpSpc
 * and evaluation ends in ColonSpc. InstallSetVariable binds the constructor under a functor
 * symbol. execbody installs the methods while the environment is not yet initialized and always
 * resets TypeKeyword from AmpString. Id 0 stores its one argument into TypeKeyword, id 1 reads it,
 * id 2 returns a fixed atom, and id 3 runs AmpShort and S through ForceType and ColonSpc. Calls
 * with ill-fitting arguments fall back to exp or raise OutOfTheLanguageException.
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
	/// Constructor built from one argument, which match binds to S; its base is given the AmpSpc
	/// symbol.
	/// </summary>
	[Serializable] 
	public  class SetVariableConstructor:TypeConstructor
	{
		
		/// <summary>
		/// The new constructor also defines VbPrintItem in env as itself.
		/// </summary>
		public static Flowable InstallSetVariable(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable(functor,new SetVariableConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// Method definitions are skipped once the environment reports it is initialized. The
			// TypeKeyword definition after this block still runs every time.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.SetType, new SetVariableClosure(0, env, globals));
				env.defineMethod(VbSymbols.GetTypeSymbol, new SetVariableClosure(1, env, globals));
				env.defineMethod(VbSymbols.GetStr, new SetVariableClosure(2, env, globals));
				env.defineMethod(VbSymbols.ToRes, new SetVariableClosure(3, env, globals));
			}
			
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpString).apply(Compound.nil, null, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// A single argument x gives a frame binding S to x. An empty or longer list gives the
			// empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(VbSymbols.S, (Flowable) exp.car));
				
				return result;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		public SetVariableConstructor(Environment e, Globals g) :base(VbSymbols.AmpSpc)
		{
			env = e;
			globals = g;
			
			type = VbSymbols.VbPrintItem;
			// VbPrintItem in the environment given at construction now names this constructor,
			// matching the type field set above.
			e.defineVariable(VbSymbols.VbPrintItem, this);
			
		}
	}
	
	[Serializable] 
	public  class SetVariableClosure:ClosureAtom
	{
		
		/// <summary>
		/// Role for apply: 0 stores, 1 reads, 2 returns a fixed atom, 3 evaluates. getcopy
		/// preserves it.
		/// </summary>
		public int closureid = 0;
		
		public SetVariableClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable env2 = null;
			do 
			{
				// Ids 1 to 3 succeed only with no arguments. With any argument env2 becomes the
				// empty stream for the fallback below.
				if (closureid == 3)
				{
					if (args == Compound.nil)
					{
						env2 = PairFrame.nil;
						result = EvaluateValue(env.adjoin(env2.getHead()), globals);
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
							result = ReturnUnspecified(env.adjoin(env2.getHead()), globals);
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
								result = ReadVariableValue(env.adjoin(env2.getHead()), globals);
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
								// Id 0 requires exactly one argument. The resulting frame,
								// adjoined to the closure's environment, supplies NewType to
								// StoreResult.
								env2 = MatchSingleArgument(args, env, globals);
								
								if (env2 != KStream.theEmptyStream)
								{
									result = StoreResult(env.adjoin(env2.getHead()), globals);
								}
								
							}
						}
					}
				}
				
				// Fallback for arguments that did not fit. Callxoperator gives the empty stream,
				// any other symbol exp is returned as is, and a non-symbol exp raises
				// OutOfTheLanguageException.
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
		
		public Flowable EvaluateValue(Environment env,Globals globals)
		{
			// Builds a pair from AmpShort's no-argument result and the value of S, passes it to
			// ForceType, and applies ColonSpc to ForceType's result. This is the same chain as in
			// ConsListClosure except that ColonSpc replaces ColonTab.
			return env.lookupVariable(VbSymbols.ColonSpc).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpShort).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.S).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable ReturnUnspecified(Environment env,Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		}
		
		public Flowable ReadVariableValue(Environment env,Globals globals)
		{
			return env.lookupVariable(VbSymbols.TypeKeyword);
		}
		
		public Flowable MatchSingleArgument(Compound exp,Environment env,Globals globals)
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
		
		public Flowable StoreResult(Environment env,Globals globals)
		{
			// Sets TypeKeyword to the argument bound as NewType and returns setVariable's result.
			return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps its role and takes the given environment, with no globals stored.
			return new SetVariableClosure(closureid, env,null);
		}
	}
}
