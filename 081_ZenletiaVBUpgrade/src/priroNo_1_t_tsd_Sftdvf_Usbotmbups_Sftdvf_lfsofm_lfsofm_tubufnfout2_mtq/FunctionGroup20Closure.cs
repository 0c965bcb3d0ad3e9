/*
 * Lets StringConcat calls be matched, typed and rewritten by the Kablok evaluator. Define binds
 * the functor to a new FunctionGroup20, whose constructor also binds RStringExpression to it.
 * execbody installs closureid 0 under ExpressionType and closureid 1 under ResTo while the
 * environment is uninitialized. match binds the whole expression as Parametros. The ResTo closure
 * applies StringConcatResult to the Parametros value in its environment, and the ExpressionType
 * closure returns StringKeyword's result.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	[System.Serializable()]
	public class FunctionGroup20Closure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Distinguishes the two closures execbody creates: 0 for ExpressionType and 1 for ResTo.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only env passes to ClosureAtom.
		/// </summary>
		public FunctionGroup20Closure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Example: ResTo called with args = Compound.nil returns StringConcatResult applied to
		/// Parametros; called with other args and a SymbolAtom exp, it returns that symbol.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
			apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			      Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			      Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lret = null;
			// Null until a closureid branch runs, and its value decides whether the fallback below
			// is entered.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lret2 = null;
			// With nil args, lret2 is set to PairFrame.nil, so the empty-stream fallback below
			// is skipped and lret holds the evaluated result.
			if (closureid == 1)
			{
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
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
					// args are nil here, so the type is simply what StringKeyword returns for no
					// arguments.
					lret = EvalExpressionType(env.adjoin(lret2.getHead()), globals);
				}
				else
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// The fallback runs only when args were not nil: the call operator yields the empty
			// stream, a bare symbol is returned as is, and anything else is rejected.
			if ((lret2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
			{
				// Tested before the SymbolAtom case, so CallXOperator gives theEmptyStream even if
				// it is a SymbolAtom.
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
			// Also null when closureid is outside 0 and 1.
			return lret;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		{
			// Keeps closureid and rebinds to env; the constructor never reads the null globals.
			return (new FunctionGroup20Closure(closureid, env, null));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalResTo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Parametros is read from env, crossAppended with Compound.nil and passed as args to
			// StringConcatResult, with exp null.
			return env.lookupVariable(KablokSymbols.StringConcatResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpressionType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
	}
	
	[System.Serializable()]
	public class FunctionGroup20 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup20(env, globals));
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Skipped once the env argument reports it is initialized, so this path defines the
			// methods on it at most once.
			if (!(env.IsInitialized())) 
			{
				env.defineMethod(KablokSymbols.ExpressionType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup20Closure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup20Closure(1, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchParameters(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
		                                                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
		                                                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		                                                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		                                                                 Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp need not have any particular shape: it is bound whole under Parametros as a
			// SegmentAtom with Compound.nil, and the extended frame is returned.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, 
			                                                                                               new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			
		}
		
		public FunctionGroup20(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)	: base(KablokSymbols.StringConcat)
		{
			this.env = e;
			this.globals = g;
			// String-typed like groups 18 and 19, while the integer typing belongs to
			// FunctionGroup17.
			this.type = KablokSymbols.RStringExpression;
			e.defineVariable(KablokSymbols.RStringExpression, this);
		}
	}
}
