/*
 * Lets MathTrunc calls be matched, typed and rewritten by the Kablok evaluator. Define binds the
 * functor to a new FunctionGroup17, and its constructor also binds RIntegerExpression to the same
 * instance. execbody then installs closureid 0 under ExpressionType and closureid 1 under ResTo
 * while the environment is not yet initialized. match stores the whole expression under
 * Parametros. The ResTo closure reads Parametros from its own environment and hands it to
 * MathTruncResult, and the ExpressionType closure returns what IntegerType yields.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	/// <summary>
	/// Closure for the truncation rule. Unlike the string rules, it types the expression as an
	/// integer and rewrites the call from Parametros.
	/// </summary>
	[System.Serializable()]
	public class FunctionGroup17Closure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Picks the branch in apply: 0 answers ExpressionType and 1 answers ResTo, as execbody
		/// assigns them, and getcopy passes it on unchanged.
		/// </summary>
		public int closureid = 0;
		
		public FunctionGroup17Closure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Example: with args equal to Compound.nil and closureid 1, the result is EvalResTo's
		/// value; with any other args and exp a SymbolAtom, exp itself comes back.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
			apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			      Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			      Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// lret holds the answer, while lret2 only records which path was taken and is never
			// returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lret2 = null;
			// Nil args set lret2 to PairFrame.nil, so the fallback branch below is bypassed.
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
					// args and exp take no part here; the type comes wholly from IntegerType
					// applied to no arguments.
					lret = EvalExpressionType(env.adjoin(lret2.getHead()), globals);
				}
				else
				{
					lret2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Used for non-nil args only: the call operator maps to the empty stream, a symbol is
			// returned itself, and any other expression throws.
			if ((lret2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
			{
				// Because this test comes before the SymbolAtom test, CallXOperator gives the
				// empty stream even if it is itself a SymbolAtom.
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
			// When closureid is neither 0 nor 1, both locals stay null and null is returned.
			return lret;
		}
		
		/// <summary>
		/// The copy keeps closureid and takes the new env; globals can be null because the
		/// constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		{
			return (new FunctionGroup17Closure(closureid, env, null));
		}
		
		/// <summary>
		/// This looks up Parametros and joins it with crossAppend, so it splices in the
		/// argument segment that MatchParameters binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalResTo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// MathTruncResult is applied with a null exp, and its result is returned as this
			// closure's answer.
			return env.lookupVariable(KablokSymbols.MathTruncResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpressionType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.IntegerType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
	}
	
	[System.Serializable()]
	public class FunctionGroup17 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// One call makes two bindings in env: the functor here, and RIntegerExpression inside the
		/// constructor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup17(env, globals));
		}
		
		/// <summary>
		/// Methods go onto the env argument, and the IsInitialized guard stops a repeat call on an
		/// initialized environment from defining them again.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(env.IsInitialized())) 
			{
				env.defineMethod(KablokSymbols.ExpressionType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup17Closure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.FunctionGroup17Closure(1, env, globals));
			}
		}
		
		/// <summary>
		/// No shape test is made on exp: every call starts from an empty frame and returns the
		/// frame MatchParameters builds.
		/// </summary>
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
			// Every argument is bound as a Parametros segment, which EvalResTo splices into
			// the rewrite.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, 
			                                                                                               new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			
		}
		
		public FunctionGroup17(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)	: base(KablokSymbols.MathTrunc)
		{
			this.env = e;
			this.globals = g;
			this.type = KablokSymbols.RIntegerExpression;
			// Binds the type symbol, not the functor, to this instance; Define binds the functor
			// separately.
			e.defineVariable(KablokSymbols.RIntegerExpression, this);
		}
	}
}
