/*
 * Lets StringAnd calls be matched, typed and rewritten by the Kablok evaluator, following the same
 * pattern as the other FunctionGroup classes. Define binds the functor to a new FunctionGroup18,
 * and its constructor binds RStringExpression to that instance too. execbody adds closureid 0 as
 * ExpressionType and closureid 1 as ResTo on an environment that is not yet initialized. match
 * binds the full expression under Parametros. ResTo applies StringAndResult to the Parametros
 * value found in the closure's environment, and ExpressionType returns whatever StringKeyword
 * yields.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	[System.Serializable()]
	public class FunctionGroup18Closure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// 0 selects the ExpressionType answer and 1 the ResTo answer, and any other value makes
		/// apply return null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env is kept, through the base constructor; cid is stored here and globals is
		/// dropped.
		/// </summary>
		public FunctionGroup18Closure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
		{
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
			apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			      Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			      Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lret2 = null;
			// The two id checks are independent ifs, but only one can match, so at most one of
			// them sets lret2.
			if (closureid == 1)
			{
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Evaluation uses the closure's own env adjoined with PairFrame.nil's head,
					// not a frame built from args.
					lret = EvalResTo(env.adjoin(lret2.getHead()), globals);
				}
				else
				{
					// theEmptyStream here marks the call as not handled, which sends exp to the
					// check below.
					lret2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if (closureid == 0)
			{
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					lret = EvalExpressionType(env.adjoin(lret2.getHead()), globals);
				}
				else
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Used only for non-nil args: the call operator gives the empty stream, a symbol is
			// returned unchanged, and any other expression raises OutOfTheLanguageException.
			if ((lret2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
			{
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
			// Example: closureid 0 with nil args returns StringKeyword's result; with non-nil
			// args, an exp that is neither CallXOperator nor a SymbolAtom throws before reaching
			// this line.
			return lret;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		{
			return (new FunctionGroup18Closure(closureid, env, null));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalResTo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// StringAndResult is looked up in env and applied to Parametros crossAppended with
			// Compound.nil, with exp null.
			return env.lookupVariable(KablokSymbols.StringAndResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpressionType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// StringKeyword is applied with no arguments, so the expression type does not depend
			// on the call's arguments.
			return env.lookupVariable(KablokSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
	}
	
	[System.Serializable()]
	public class FunctionGroup18 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup18(env, globals));
		}
		
		/// <summary>
		/// Defines ExpressionType and ResTo on the env argument, which need not be this.env, and
		/// skips both once that environment reports itself initialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(env.IsInitialized())) 
			{
				env.defineMethod(KablokSymbols.ExpressionType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup18Closure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup18Closure(1, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchParameters(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// exp and iseg get the same value from match; the returned frame is cframe plus one
		/// Parametros binding that wraps the whole exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
		                                                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
		                                                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		                                                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		                                                                 Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, 
			                                                                                               new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			
		}
		
		public FunctionGroup18(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)	: base(KablokSymbols.StringAnd)
		{
			this.env = e;
			this.globals = g;
			// Typed as a string expression, and the same symbol is bound to this instance in e.
			this.type = KablokSymbols.RStringExpression;
			e.defineVariable(KablokSymbols.RStringExpression, this);
		}
	}
}
