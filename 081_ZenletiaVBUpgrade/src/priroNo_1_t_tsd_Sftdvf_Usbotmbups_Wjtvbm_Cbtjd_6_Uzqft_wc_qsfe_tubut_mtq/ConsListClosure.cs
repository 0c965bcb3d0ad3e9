/*
 * Registers a type constructor that takes exactly one argument and gives each instance four
 * methods, all served by ConsListClosure and told apart by an integer id. InstallSingleArgument
 * binds the constructor under a functor symbol. execbody installs the four methods only when the
 * environment is not yet initialized, and it always resets TypeKeyword from AmpString. Id 0 stores
 * its one argument into TypeKeyword, id 1 reads it back, id 2 returns a fixed atom, and id 3
 * passes the AmpShort result and the S argument through ForceType and then ColonTab. A call whose
 * arguments do not fit falls back to the caller's exp or raises OutOfTheLanguageException.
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
	/// Constructor built from a single argument, which match binds to S; its base is given the
	/// AmpTab symbol.
	/// </summary>
	[Serializable] 
	public  class SingleArgumentConstructor:TypeConstructor
	{
		
		/// <summary>
		/// The new constructor also defines VbPrintItem in env as itself, so this call creates two
		/// bindings in env.
		/// </summary>
		public static Flowable InstallSingleArgument(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable(functor,new SingleArgumentConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The methods are defined only while the environment is not initialized, but the
			// TypeKeyword definition below runs on every execbody call, so each call applies
			// AmpString again to no arguments.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.SetType, new ConsListClosure(0, env, globals));
				env.defineMethod(VbSymbols.GetTypeSymbol, new ConsListClosure(1, env, globals));
				env.defineMethod(VbSymbols.GetStr, new ConsListClosure(2, env, globals));
				env.defineMethod(VbSymbols.ToRes, new ConsListClosure(3, env, globals));
			}
			
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpString).apply(Compound.nil, null, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// For (x) the frame binds S to x. For () or (x y) the empty stream means no match.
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
		
		public SingleArgumentConstructor(Environment e, Globals g) :base(VbSymbols.AmpTab)
		{
			env = e;
			globals = g;
			
			type = VbSymbols.VbPrintItem;
			// Both the type field and the VbPrintItem binding in the environment given at
			// construction point at this constructor.
			e.defineVariable(VbSymbols.VbPrintItem, this);
			
		}
	}
	
	[Serializable] 
	public  class ConsListClosure:ClosureAtom
	{
		
		/// <summary>
		/// Chooses what apply does: 0 stores, 1 reads, 2 returns a fixed atom, 3 evaluates. getcopy
		/// keeps this id, so a copy has the same role.
		/// </summary>
		public int closureid = 0;
		
		public ConsListClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable env2 = null;
			do 
			{
				// Ids 1 to 3 take no arguments. Any argument sets env2 to the empty stream, and
				// the fallback below then handles the call.
				if (closureid == 3)
				{
					if (args == Compound.nil)
					{
						env2 = PairFrame.nil;
						result = EvaluateConsList(env.adjoin(env2.getHead()), globals);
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
							result = ReturnConsUnspecified(env.adjoin(env2.getHead()), globals);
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
								result = ReadConsValue(env.adjoin(env2.getHead()), globals);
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
								// Id 0 needs exactly one argument. Its frame is adjoined to the
								// closure's environment so StoreConsResult can read NewType from
								// it.
								env2 = MatchConsArgument(args, env, globals);
								
								if (env2 != KStream.theEmptyStream)
								{
									result = StoreConsResult(env.adjoin(env2.getHead()), globals);
								}
								
							}
						}
					}
				}
				
				// Reached when the arguments did not fit. If exp is Callxoperator, the empty
				// stream is returned. Any other symbol is returned unchanged, and a non-symbol exp
				// raises OutOfTheLanguageException. For example, id 1 called with (x) and a symbol
				// exp returns that symbol.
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
		
		public Flowable EvaluateConsList(Environment env,Globals globals)
		{
			// Applies AmpShort to no arguments and joins its result with the value of S through
			// crossCons. That pair goes to ForceType, and ForceType's result becomes the single
			// argument of ColonTab, whose result is returned.
			return env.lookupVariable(VbSymbols.ColonTab).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpShort).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.S).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable ReturnConsUnspecified(Environment env,Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		}
		
		public Flowable ReadConsValue(Environment env,Globals globals)
		{
			return env.lookupVariable(VbSymbols.TypeKeyword);
		}
		
		public Flowable MatchConsArgument(Compound exp,Environment env,Globals globals)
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
		
		public Flowable StoreConsResult(Environment env,Globals globals)
		{
			// Overwrites TypeKeyword with the value MatchConsArgument bound to NewType and returns
			// what setVariable returns.
			return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid, takes the new environment and gets no globals; apply works
			// with the globals passed to each call.
			return new ConsListClosure(closureid, env,null);
		}
	}
}
