/*
 * Lets StringBbxFormat calls be matched, typed and rewritten by the Kablok evaluator. Define binds
 * the functor to a new FunctionGroup19, and its constructor binds RStringExpression to the same
 * object. execbody then registers a FunctionGroup19Closure with closureid 0 as ExpressionType and
 * one with closureid 1 as ResTo, unless the environment is already initialized. match records the
 * entire expression as Parametros. ResTo applies StringBbxFormatResult to the Parametros value
 * seen from the closure's environment, and ExpressionType returns the result of StringKeyword.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	[System.Serializable()]
	public class FunctionGroup19Closure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Fixed at construction and copied by getcopy; apply checks it against 1 and then 0.
		/// </summary>
		public int closureid = 0;
		
		public FunctionGroup19Closure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// A result is computed only for nil args; otherwise exp is inspected, and the closure
		/// passes symbols through.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
			apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			      Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			      Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lret = null;
			// Starts null, so an unknown closureid leaves it null and the fallback is skipped.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lret2 = null;
			// Nil args set lret2 to a non-empty value so the fallback branch is skipped.
			if (closureid == 1)
			{
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Only ResTo (closureid 1) reaches StringBbxFormatResult, and the environment
					// passed is env adjoined with PairFrame.nil's head.
					lret = EvalResTo(env.adjoin(lret2.getHead()), globals);
				}
				else
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if (closureid == 0)
			{
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// ExpressionType ignores the call entirely and asks StringKeyword, the same
					// source FunctionGroup18 and FunctionGroup20 use.
					lret = EvalExpressionType(env.adjoin(lret2.getHead()), globals);
				}
				else
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Reached only when args were not nil: the call operator maps to the empty stream, a
			// symbol passes through, and any other expression throws.
			if ((lret2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
			{
				// Example: non-nil args with exp equal to CallXOperator return theEmptyStream;
				// with exp a symbol such as a plain name, that symbol is returned.
				if ((exp == KablokSymbols.CallXOperator))
				{
					lret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					lret = exp;
				}
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			// null if closureid was neither 0 nor 1, since no branch then assigns lret.
			return lret;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		{
			// The copy is bound to the new env and keeps the same closureid; null globals is fine
			// because the constructor ignores it.
			return (new FunctionGroup19Closure(closureid, env, null));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalResTo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns StringBbxFormatResult's answer for the argument list built from Parametros
			// crossAppended with Compound.nil; exp is passed as null.
			return env.lookupVariable(KablokSymbols.StringBbxFormatResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpressionType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
	}
	
	[System.Serializable()]
	public class FunctionGroup19 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup19(env, globals));
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(env.IsInitialized())) 
			{
				env.defineMethod(KablokSymbols.ExpressionType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup19Closure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup19Closure(1, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Each match starts from PairFrame.nil, so the returned frame holds only what
			// MatchParameters adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchParameters(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
		                                                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
		                                                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		                                                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		                                                                 Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any exp is accepted: one Parametros binding wraps the whole exp with Compound.nil,
			// and that frame is the match result.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, 
			                                                                                               new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			
		}
		
		/// <summary>
		/// StringBbxFormat becomes the functor through the base constructor, and the body then
		/// fills the inherited env, globals and type fields.
		/// </summary>
		public FunctionGroup19(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)	: base(KablokSymbols.StringBbxFormat)
		{
			this.env = e;
			this.globals = g;
			this.type = KablokSymbols.RStringExpression;
			e.defineVariable(KablokSymbols.RStringExpression, this);
		}
	}
}
