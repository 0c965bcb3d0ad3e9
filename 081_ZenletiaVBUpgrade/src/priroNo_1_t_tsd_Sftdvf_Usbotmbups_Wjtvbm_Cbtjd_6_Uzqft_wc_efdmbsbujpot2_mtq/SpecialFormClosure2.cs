/*
 * Implements one closure type whose apply runs one of four bodies, chosen by closureid. Ids 3 and
 * 2 bind their arguments into a new frame first. Id 3 records whether Value's looked-up type
 * passes a type test, then calls SetInitializationValue. Id 2 stores its two arguments into
 * IsSetFlag and InitValue. Id 1 reads InitValue back, and id 0 returns an empty-string literal.
 * When binding or the argument check fails, the caller's expression decides the result.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
	
	[Serializable]
	public class SpecialFormClosure2 : ClosureAtom
	{
		public Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// True only when exp has exactly one element: (x) binds Value to x, while () or (x y)
			// return the empty stream.
			if ((exp==Compound.nil || exp.cdr!=Compound.nil) == false)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value,exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}//end BindSingleArgument
		
		public Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// IsReference is defined and forced to completion before the next line looks it up.
			env.defineVariable(UpgradeSymbols.IsReference, TestPredicate(env, globals)).forceAllSolutions();
			// Calls SetInitializationValue with the two-element list (Value IsReference) and a
			// null expression.
			return (env.lookupVariable(UpgradeSymbols.SetInitializationValue)).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons(env.lookupVariable(UpgradeSymbols.IsReference).crossCons(Compound.nil)), null, globals);
		}//end EvaluateDefinition
		
		public Flowable TestPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Gets the GetType routine from SymbolTableMap and applies it to Value; the head of
			// its result is the type expression to test.
			Sexp pat = (MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons(Compound.nil),null,globals)).getHead();
			Flowable result = null;
			// CheckType returns the empty stream only when the type fails the VbTypeToNotScalar
			// test, so any other result yields TRUE.
			if ((result = this.CheckType(pat, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}//end TestPredicate
		
		public Flowable CheckType(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((AMHelper.isType(UpgradeSymbols.VbTypeToNotScalar, expr, env, globals)) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable BindTwoArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Arguments bind by position: the first to Value, the second to IsSet.
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsSet,exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}//end BindTwoArguments
		
		public Flowable AssignVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// IsSetFlag is written and forced first; only the InitValue assignment's stream is
			// returned.
			env.setVariable(UpgradeSymbols.IsSetFlag, env.lookupVariable(UpgradeSymbols.IsSet)).forceAllSolutions();
			return env.setVariable(UpgradeSymbols.InitValue, env.lookupVariable(UpgradeSymbols.Value));
		}//end AssignVariables
		
		public Flowable ReturnResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.InitValue);
		}//end ReturnResult
		
		public Flowable GetLiteral(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return VbLiteralAtoms.EmptyString;
		}//end GetLiteral
		
		/// <summary>
		/// Selects which body apply runs; getcopy carries it into each copy.
		/// </summary>
		public int closureid = 0;
		
		public SpecialFormClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable exit = null;
			Flowable tmpEnv = null;
			switch (closureid)
			{
				case 3: 
					tmpEnv = BindSingleArgument(args, env, globals);
					// A failed bind leaves tmpEnv as the empty stream and exit unset, which the
					// check after the switch handles.
					if ((tmpEnv != (KStream.theEmptyStream)))
					{
						exit = this.EvaluateDefinition(env.adjoin((Frame) tmpEnv.getHead()), globals);
					}
					break;
				
				case 2: 
					tmpEnv = BindTwoArguments(args, env, globals);
					if ((tmpEnv != (KStream.theEmptyStream)))
					{
						exit = this.AssignVariables(env.adjoin((Frame) tmpEnv.getHead()), globals);
					}
					break;
				
				case 1: 
					if ((args == (Compound.nil)))
					{
						// Zero-argument bodies run in an environment extended by the empty frame.
						tmpEnv = PairFrame.nil;
						exit = this.ReturnResult(env.adjoin((Frame) tmpEnv.getHead()), globals);
					}
					else
					{
						tmpEnv = KStream.theEmptyStream;
					}
					break;
				
				case 0: 
					if ((args == (Compound.nil)))
					{
						tmpEnv = PairFrame.nil;
						exit = this.GetLiteral(env.adjoin((Frame) tmpEnv.getHead()), globals);
					}
					else
					{
						tmpEnv = KStream.theEmptyStream;
					}
					break;
				
			}
			// Failure result: CallXOperator gives the empty stream, any other symbol is returned
			// unchanged, and anything else throws.
			if ((tmpEnv == (KStream.theEmptyStream)))
			{
				if ((exp == (UpgradeSymbols.CallXOperator)))
				{
					exit = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					exit = exp;
				}
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return exit;
		}//end apply
		
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps the id but closes over the given environment; globals is passed as
			// null, which the constructor does not read.
			return new SpecialFormClosure2(closureid, env, null);
		}//end getcopy
	}//end SpecialFormClosure2
}//end priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
