/*
 * Defines two statement type constructors and three closure types on top of the Kablok runtime.
 * SingleArgConstructor is bound under the GotoMarker functor and matches exactly one argument,
 * which it binds to LineSymbol. NullaryConstructor is bound under ReturnMarker and matches only an
 * empty argument list. Each constructor's execbody installs GetStr, Lprint and ToRes as closures
 * numbered 0, 1 and 2, and each closure's apply uses that number to choose a result method.
 * Closure 2 does the real work: Solve runs scope rules and then emits a goto, EvaluateCheck emits
 * a not-supported statement or a return, and ExpandBody builds a logged gosub sequence. Some
 * argument lists are built once and cached in static VisualBasicTokens compound slots shared by
 * all instances.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq  {
	/// <summary>
	/// Closure whose closureid picks FirstResult (0), SecondResult (1) or Solve (2); the methods
	/// read LineSymbol and other names from the environment the closure was built with.
	/// </summary>
	[Serializable()]
	public class SolveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		/// <summary>
		/// Works in three drained steps before its result: it applies UseRule to (BlockAtom
		/// GotoToDoWhileAtom), then runs SolveRest, then defines NewLine. Only the final
		/// VbGotoOperator call is returned unforced. The results of the first two steps are thrown
		/// away, so they matter only for their effects and for the order they run in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable       Solve (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ruleExecutor is whatever MUtils.the_sexecuting yields for the UseRule symbol and the
			// value bound to SelectiveRulesManager; it is applied below with a null exp.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleExecutor =
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (                       VbSymbolAtoms.UseRule,
                       env .lookupVariable(VbSymbolAtoms.SelectiveRulesManager)
				    ) ;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ruleArgs ;
			// The two-element list is built on the first call only and kept in the static
			// CompoundSlot08, so every later call, from any SolveClosure, reuses that same
			// Compound instead of allocating a new one.
			if (VisualBasicTokens.CompoundSlot08 != null ) ruleArgs = VisualBasicTokens.CompoundSlot08 ;
			else
			{
				ruleArgs =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (
								                       VisualBasicTokens.BlockAtom ,
					new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (
											VisualBasicTokens.GotoToDoWhileAtom ,
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
						
						  )
						
						  ) ;
				VisualBasicTokens.CompoundSlot08 = ruleArgs ;
			}
			// forceAllSolutions drains the rule stream here so its effects happen before
			// SolveRest; no value from it is kept.
			ruleExecutor .apply (
				  	ruleArgs ,
                       null  ,
                       globals
				    ). forceAllSolutions (
				      
				      );
			// SolveRest's stream is drained and discarded, so Solve goes on in the same way
			// whether SolveRest returned TRUE or a rule result.
			SolveRest (env ,
                  globals
			    ).forceAllSolutions ();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env .defineVariable(
				         VbSymbolAtoms.NewLine , 
									env .lookupVariable(
				                       VbSymbolAtoms.IsKeywordInConflictInContext
				                       ) .apply (
				                           env .lookupVariable(
				                              VbSymbolAtoms.LineSymbol
				                              ) .
				                             crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				                          ) ,
				                       null ,
				                       globals
				                       ) .getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
									env .lookupVariable(
				                    VbSymbolAtoms.LineSymbol
				                    ) : 
									env .lookupVariable(
				                    VbSymbolAtoms.RsGetRenamedIdentifier
				                    ) .apply (
				                        env .lookupVariable(
				                           VbSymbolAtoms.LineSymbol
				                           ) .
				                          crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				                       ) ,
				                    null ,
				                    globals
				                    )
				      )).forceAllSolutions () ;
			// By now NewLine holds LineSymbol unchanged when IsKeywordInConflictInContext returns
			// exactly the Globals.FALSE object, and otherwise the result of RsGetRenamedIdentifier
			// on it; any other head, not only TRUE, counts as a conflict. VbGotoOperator receives
			// the one-element list (NewLine), and its Flowable is Solve's result.
			return 	env .lookupVariable(
				    VbSymbolAtoms.VbGotoOperator
				    ) .apply (
				        env .lookupVariable(
				           VbSymbolAtoms.NewLine
				           ) .
				          crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				       ) ,
				    null ,
				    globals
				    ) ;
		} 

		/// <summary>
		/// Asks the ScopeInfoManager for the first BlockAtom scope and, if that is not null, for
		/// the first BlockAtom scope starting from its Parent. It then applies the
		/// RemoveGotoInIfAtom rule in that second scope. FirstSeqScope must be defined before
		/// SecondSeqScope because the second definition looks up the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable       SolveRest (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// scopeFinder is built once here and used only for FirstSeqScope; the lookup from the
			// parent makes a fresh the_sexecuting call.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable scopeFinder =
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (                       VbSymbolAtoms.GetFirstScope,
                       env .lookupVariable(VbSymbolAtoms.ScopeInfoManager)
				    ) ;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound scopeArgs ;
			// Lazily cached one-element list (BlockAtom) in the static CompoundSlot07; the first
			// call fills it and later calls reuse it.
			if (VisualBasicTokens.CompoundSlot07 != null ) scopeArgs = VisualBasicTokens.CompoundSlot07 ;
			else
			{
				scopeArgs =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (
								                       VisualBasicTokens.BlockAtom ,
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
						  ) ;
				VisualBasicTokens.CompoundSlot07 = scopeArgs ;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env .defineVariable(
				         VbSymbolAtoms.FirstSeqScope , 
				         scopeFinder .apply (
				             scopeArgs ,
				             null ,
				             globals
				             )
				      )).forceAllSolutions () ;
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env .defineVariable(
				         VbSymbolAtoms.SecondSeqScope , 
									env .lookupVariable(
				                       VbSymbolAtoms.IsNull
				                       ) .apply (
				                           env .lookupVariable(
				                              VbSymbolAtoms.FirstSeqScope
				                              ) .
				                             crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				                          ) ,
				                       null ,
				                       globals
				                       ) .getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
									Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (
				                       VbSymbolAtoms.GetFirstScope ,
				                       env .lookupVariable(VbSymbolAtoms.ScopeInfoManager)
				                       ) .apply (
				                           Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (
				                              VbSymbolAtoms.Parent ,
				                              env .lookupVariable(VbSymbolAtoms.FirstSeqScope)
				                              ) .
				                             crossCons (
				                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicTokens.BlockAtom) .
				                                crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				                                )
				                          ) ,
				                       null ,
				                       globals
				                       ) : 
									Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				      )).forceAllSolutions () ;
			// notNull is TRUE only when IsNull on SecondSeqScope returns exactly Globals.FALSE;
			// any other head makes it FALSE. When FirstSeqScope was null, SecondSeqScope is
			// Compound.nil and this test sees that value.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNull ;
			if ((object)env .lookupVariable(
				         VbSymbolAtoms.IsNull
				         ) .apply (
				             env .lookupVariable(
				                VbSymbolAtoms.SecondSeqScope
				                ) .
				               crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				           ) ,
				         null ,
				         globals
				         ).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				notNull = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
			} else {
				notNull = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
			}
			// Example: with no second scope, IsNull gives a non-FALSE head, notNull is FALSE and
			// TRUE is returned without calling the rules manager. With a scope S, the result is
			// UseRuleInScope applied to (S RemoveGotoInIfAtom).
			return (object)notNull .getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : 
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (
				    VbSymbolAtoms.UseRuleInScope ,
				    env .lookupVariable(VbSymbolAtoms.SelectiveRulesManager)
				    ) .apply (
				        env .lookupVariable(
				           VbSymbolAtoms.SecondSeqScope
				           ) .
				          crossCons (
				             ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicTokens.RemoveGotoInIfAtom) .
				             crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				             )
				       ) ,
				    null ,
				    globals
				    ) ;
		} 

		/// <summary>
		/// Result for closure 1, installed as Lprint: the GotoAtom token, whatever env holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable      SecondResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment      env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.GotoAtom ;
		} 

		/// <summary>
		/// Result for closure 0, installed as GetStr: the BlankPlaceholderAtom token, whatever env
		/// holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable       FirstResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom ;
		} 

		/// <summary>
		/// Picks apply's target: 0 is FirstResult, 1 is SecondResult, 2 is Solve; any other value
		/// selects nothing. getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0 ;
		/// <summary>
		/// globals is accepted but not stored; only env is passed to the ClosureAtom base, and the
		/// methods use the globals that apply receives.
		/// </summary>
		public SolveClosure ( int       cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		} 

		/// <summary>
		/// All three methods take no arguments. When args is Compound.nil, the chosen method runs
		/// in env extended by the empty PairFrame.nil frame. Any other args set bindings to the
		/// empty stream, and then exp decides: CallXOperator yields the empty stream, another
		/// SymbolAtom is returned as it is, and anything else throws OutOfTheLanguageException.
		/// Example: apply((x), foo, g) with foo a SymbolAtom returns foo.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			if ((closureid == 2)){
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					// Setting bindings to PairFrame.nil, which is not theEmptyStream, keeps the
					// fallback below from replacing the result.
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this .Solve (env .adjoin (
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead())
						,globals);
				} else{
				  bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				}
			} else if ((closureid == 1)){
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this .SecondResult (env .adjoin (
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead())
						,globals);
				} else{
				  bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				}
			} else if ((closureid == 0)){
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this .FirstResult (env .adjoin (
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead())
						,globals);
				} else{
				  bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				}
			}
			
			// Reached only when args were not Compound.nil for a known closureid.
			if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream)){
				if ((exp == VbSymbolAtoms.CallXOperator) ){
				  result = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				} else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)){
				  result = exp ;
				} else {
				  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result ;
		}
		/// <summary>
		/// Rebinds the same closureid to the given env; the null globals does no harm because the
		/// constructor ignores that parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SolveClosure (closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor for the GotoMarker functor; its match binds the single argument to
	/// LineSymbol, which Solve reads when it computes NewLine.
	/// </summary>
	[Serializable()]
	public class SingleArgConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		

		/// <summary>
		/// Binds functor to a new instance and returns defineVariable's result; building the
		/// instance also defines PredefinedStatement in the same env, so one call makes two
		/// definitions.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable       BindConstructor (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom       functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env .defineVariable(
				         functor ,
				   new SingleArgConstructor (env, globals)
				  ) ;
		} 
		/// <summary>
		/// Installs the methods only while env reports it is not initialized, so calls on an
		/// environment that is already initialized add nothing. All three SolveClosures capture
		/// this env.
		/// </summary>
		public override void execbody (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! env .IsInitialized())){
				env .defineMethod (
				    VbSymbolAtoms.GetStr ,
				 new SolveClosure ( 0 ,
							env, globals
					) 
				  ) ;
				env .defineMethod (
				    VbSymbolAtoms.Lprint ,
				 new SolveClosure ( 1 ,
							env, globals
					) 
				  ) ;
				env .defineMethod (
				    VbSymbolAtoms.ToRes ,
				 new SolveClosure ( 2 ,
							env, globals
					) 
				  ) ;
			  };
		} 
		/// <summary>
		/// The test is true only when exp is not Compound.nil and its cdr is Compound.nil, which
		/// means a one-element list. Example: (L10) gives a frame binding LineSymbol to L10, while
		/// () and (L10 x) give the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound       exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp .cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) == false){
				frame = frame .addBinding (
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
				            VbSymbolAtoms.LineSymbol , 
				            exp .car ) 
					) ;
				return frame ;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
			} 
		} 
		/// <summary>
		/// Beyond setting env, globals and type, the constructor registers this instance as
		/// PredefinedStatement in e, so building one changes that environment.
		/// </summary>
		public  SingleArgConstructor (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbolAtoms.GotoMarker)
		{
			env = e;
			globals = g;
			type = VbSymbolAtoms.PredefinedStatement;
			e .defineVariable(VbSymbolAtoms.PredefinedStatement, this) ;
		} 
	} 
	
	/// <summary>
	/// Closure whose closureid picks GetEmptyResult (0), GetAltResult (1) or EvaluateCheck (2);
	/// NullaryConstructor installs these for ReturnMarker statements.
	/// </summary>
	[Serializable()]
	public class BranchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		/// <summary>
		/// When GenerateCSharp has any head other than the Globals.FALSE object, it builds
		/// SeqOperator over the pair (warning, not-supported result for (ReturnAtom)). Otherwise it
		/// hands off to ApplyThenNil, which logs a behavior EWI and emits a return.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable       EvaluateCheck (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result ;

			if ((env .lookupVariable(
				         VbSymbolAtoms.GenerateCSharp
				         ) .getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
				// The operator, the warning and the not-supported function are evaluated in this
				// order; the warning is produced before GenerateNotSupportedStatementRes is
				// applied further down.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqOperator = env .lookupVariable(
				           VbSymbolAtoms.SeqOperator
				           ) ;
				// warning is LogAndGetEwi applied to (LogmErrorHandlingStatNotHandled ReturnAtom).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable warning = env .lookupVariable(
				       VbSymbolAtoms.LogAndGetEwi
				       ) .apply (
				        env .lookupVariable(
				           VbSymbolAtoms.LogmErrorHandlingStatNotHandled
				           ) .
				          crossCons (
				             ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicTokens.ReturnAtom) .
				             crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				             )
				       ) ,
				    null ,
				    globals
				    ) ;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable notSupported = env .lookupVariable(
				       VbSymbolAtoms.GenerateNotSupportedStatementRes
				       ) ;
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound returnArgs ;
				// CompoundSlot09 is the same (ReturnAtom) cache that ApplyThenNil uses; whichever
				// method runs first fills it and both reuse it afterwards.
				if (VisualBasicTokens.CompoundSlot09 != null ) returnArgs = VisualBasicTokens.CompoundSlot09 ;
				else
				{
					returnArgs =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (
									                       VisualBasicTokens.ReturnAtom ,
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
							  ) ;
					VisualBasicTokens.CompoundSlot09 = returnArgs ;
				}
				// SeqOperator receives the two-element list whose head is warning and whose second
				// element is the not-supported result.
				result = seqOperator .apply (
				    warning .
				    crossCons (
				       notSupported .apply (
				            returnArgs ,
				            null ,
				            globals
				            ) .
				       crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				     ) 
				   ) ,
				    null ,
				    globals
				 ) ;
			} else {
				// Chosen when GenerateCSharp is exactly Globals.FALSE.
				result = ApplyThenNil (
				    env ,
                  globals
				    )  ;
			}
			return  result ;
		}

		/// <summary>
		/// Applies LogDifferentBehaviorEwi to (ReturnAtom) and drains that stream, throwing away
		/// its value, and only then returns ReturnOperator applied to an empty list, so the logging
		/// always comes before the return operator is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable       ApplyThenNil (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable behaviorLogger = env .lookupVariable(
			    VbSymbolAtoms.LogDifferentBehaviorEwi
			    ) ;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound returnArgs ;
			if (VisualBasicTokens.CompoundSlot09 != null ) returnArgs = VisualBasicTokens.CompoundSlot09 ;
			else
			{
				returnArgs =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (
								                       VisualBasicTokens.ReturnAtom ,
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
						  ) ;
				VisualBasicTokens.CompoundSlot09 = returnArgs ;
			}
			behaviorLogger .apply (
			        returnArgs ,
			    null ,
			    globals
			    ). forceAllSolutions (
			      
			      );
			return 	env .lookupVariable(
				    VbSymbolAtoms.ReturnOperator
				    ) .apply (
				        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,
				    null ,
				    globals
				    ) ;
		} 

		/// <summary>
		/// Result for closure 1, installed as Lprint: the ReturnAtom token.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable      GetAltResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment      env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.ReturnAtom ;
		} 

		/// <summary>
		/// Result for closure 0, installed as GetStr: the BlankPlaceholderAtom token, the same
		/// value SolveClosure returns for GetStr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable       GetEmptyResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom ;
		} 

		/// <summary>
		/// Picks apply's target: 0 is GetEmptyResult, 1 is GetAltResult, 2 is EvaluateCheck.
		/// </summary>
		public int closureid = 0 ;
		public BranchClosure ( int       cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		} 

		/// <summary>
		/// Same dispatch and fallback as SolveClosure.apply: only an args of Compound.nil runs a
		/// method. Otherwise a CallXOperator exp yields the empty stream, another SymbolAtom exp is
		/// returned, and anything else throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			if ((closureid == 2)){
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this .EvaluateCheck (env .adjoin (
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead())
						,globals);
				} else{
				  bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				}
			} else if ((closureid == 1)){
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this .GetAltResult (env .adjoin (
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead())
						,globals);
				} else{
				  bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				}
			} else if ((closureid == 0)){
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this .GetEmptyResult (env .adjoin (
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead())
						,globals);
				} else{
				  bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				}
			}
			
			if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream)){
				if ((exp == VbSymbolAtoms.CallXOperator) ){
				  result = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				} else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)){
				  result = exp ;
				} else {
				  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result ;
		}
		/// <summary>
		/// Copies keep closureid and take the new env; the constructor does not use globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new BranchClosure (closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor for the ReturnMarker functor; it takes no arguments and binds
	/// BranchClosures under the method names that SingleArgConstructor also uses.
	/// </summary>
	[Serializable()]
	public class NullaryConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		
		/// <summary>
		/// Defines functor as a new instance and returns the definition result; the constructor
		/// also defines PredefinedStatement in env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable       BindNullary (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom       functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env .defineVariable(
				         functor ,
				   new NullaryConstructor (env, globals)
				  ) ;
		} 
		/// <summary>
		/// Adds the three BranchClosures only on an environment that is not yet initialized.
		/// </summary>
		public override void execbody (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! env .IsInitialized())){
				env .defineMethod (
				    VbSymbolAtoms.GetStr ,
				 new BranchClosure ( 0 ,
							env, globals
					) 
				  ) ;
				env .defineMethod (
				    VbSymbolAtoms.Lprint ,
				 new BranchClosure ( 1 ,
							env, globals
					) 
				  ) ;
				env .defineMethod (
				    VbSymbolAtoms.ToRes ,
				 new BranchClosure ( 2 ,
							env, globals
					) 
				  ) ;
			  };
		} 
		/// <summary>
		/// Only Compound.nil matches, and it gives an empty frame with no bindings; one or more
		/// arguments give the empty stream. Unlike SingleArgConstructor, no LineSymbol is bound
		/// here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound       exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				return frame ;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
			} 
		} 
		/// <summary>
		/// Sets type to PredefinedStatement and defines that name as this instance in e.
		/// </summary>
		public  NullaryConstructor (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbolAtoms.ReturnMarker)
		{
			env = e;
			globals = g;
			type = VbSymbolAtoms.PredefinedStatement;
			e .defineVariable(VbSymbolAtoms.PredefinedStatement, this) ;
		} 
	} 
	
	/// <summary>
	/// Closure whose closureid picks GetFallbackResult (0), GetPrimaryResult (1) or ExpandBody (2).
	/// </summary>
	[Serializable()]
	public class ReduceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		/// <summary>
		/// Defines NewLine the same way Solve does, then returns SeqOperator applied to a
		/// three-element list. The first element is the gosub warning EWI for GoSubAtom. The second
		/// is NopOperator() when GenerateCSharp is the Globals.FALSE object, and otherwise the
		/// unhandled-error EWI for GoSubSpacedAtom. The third is VbGosubOperator applied to
		/// (NewLine).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable       ExpandBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env .defineVariable(
				         VbSymbolAtoms.NewLine , 
									env .lookupVariable(
				                       VbSymbolAtoms.IsKeywordInConflictInContext
				                       ) .apply (
				                           env .lookupVariable(
				                              VbSymbolAtoms.LineSymbol
				                              ) .
				                             crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				                          ) ,
				                       null ,
				                       globals
				                       ) .getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
									env .lookupVariable(
				                    VbSymbolAtoms.LineSymbol
				                    ) : 
									env .lookupVariable(
				                    VbSymbolAtoms.RsGetRenamedIdentifier
				                    ) .apply (
				                        env .lookupVariable(
				                           VbSymbolAtoms.LineSymbol
				                           ) .
				                          crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				                       ) ,
				                    null ,
				                    globals
				                    )
				      )).forceAllSolutions () ;
			// The elements are evaluated left to right, and NewLine must already be defined
			// because the third element looks it up. Example: with GenerateCSharp FALSE and
			// LineSymbol L20 having no keyword conflict, the list is (gosub warning, Nop result,
			// VbGosubOperator on (L20)).
			return 	env .lookupVariable(
				    VbSymbolAtoms.SeqOperator
				    ) .apply (
				        env .lookupVariable(
				           VbSymbolAtoms.LogAndGetEwi
				           ) .apply (
				            env .lookupVariable(
				              VbSymbolAtoms.LogmGosubWarning
				              ) .
				             crossCons (
				                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicTokens.GoSubAtom) .
				                crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				                )
				          ) ,
				       null ,
				       globals
				       )  .
				      crossCons (
				       ((object)env .lookupVariable(
				          VbSymbolAtoms.GenerateCSharp
				          ) .getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
				        env .lookupVariable(
				          VbSymbolAtoms.NopOperator
				          ) .apply (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,
				       null ,
				       globals
				       )  :  env .lookupVariable(
				          VbSymbolAtoms.LogAndGetEwi
				          ) .apply (
				           env .lookupVariable(
				              VbSymbolAtoms.LogmErrorHandlingStatNotHandled
				              ) .
				             crossCons (
				                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicTokens.GoSubSpacedAtom) .
				                crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				                )
				          ) ,
				       null ,
				       globals
				       ) ) .
				     crossCons (
				         env .lookupVariable(
				            VbSymbolAtoms.VbGosubOperator
				            ) .apply (
				             env .lookupVariable(
				                VbSymbolAtoms.NewLine
				                ) .
				               crossCons (
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				             ) ,
				         null ,
				         globals
				         ) .
				     crossCons (
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				    ) 
				   )
				  ) ,
				    null ,
				    globals
				    ) ;
		} 

		/// <summary>
		/// Result for closure 1: the GosubLowerAtom token.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable      GetPrimaryResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment      env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.GosubLowerAtom ;
		} 

		/// <summary>
		/// Result for closure 0: the BlankPlaceholderAtom token.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable       GetFallbackResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom ;
		} 

		/// <summary>
		/// Picks apply's target: 0 is GetFallbackResult, 1 is GetPrimaryResult, 2 is ExpandBody.
		/// </summary>
		public int closureid = 0 ;
		/// <summary>
		/// Only env reaches the ClosureAtom base; globals is unused.
		/// </summary>
		public ReduceClosure ( int       cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment       env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		} 

		/// <summary>
		/// Runs the chosen method only when args is Compound.nil, in env extended by the empty
		/// PairFrame.nil frame; other args fall back as in SolveClosure.apply.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			if ((closureid == 2)){
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this .ExpandBody (env .adjoin (
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead())
						,globals);
				} else{
				  bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				}
			} else if ((closureid == 1)){
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this .GetPrimaryResult (env .adjoin (
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead())
						,globals);
				} else{
				  bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				}
			} else if ((closureid == 0)){
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this .GetFallbackResult (env .adjoin (
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead())
						,globals);
				} else{
				  bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				}
			}
			
			// Fallback for non-empty args: CallXOperator gives the empty stream, another
			// SymbolAtom is returned as it is, and anything else throws OutOfTheLanguageException.
			if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream)){
				if ((exp == VbSymbolAtoms.CallXOperator) ){
				  result = Zenletia.Kablok.Runtime.evaluator.streams.KStream .theEmptyStream;
				} else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)){
				  result = exp ;
				} else {
				  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result ;
		}
		/// <summary>
		/// Returns a ReduceClosure with the same closureid bound to env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ReduceClosure (closureid, env, null);
		}
	}
}
