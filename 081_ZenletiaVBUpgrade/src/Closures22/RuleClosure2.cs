using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using System;

namespace Zenletia.VBUpgrade.Closures22
{
    [Serializable]
    public class RuleTypeConstructor:TypeConstructor
    {
        public static new Flowable DefineType ( SymbolAtom functor, Environment env, Globals globals )
        {
            return env.defineVariable ( functor, new RuleTypeConstructor ( env, globals ) );
        }
        
        public override void execbody ( Environment env, Globals globals )
        {
            // Methods are registered once per environment; later runs only rebind the type and
            // name variables.
            if ( !env.IsInitialized (  ) )
            {
                env.defineMethod ( VbSymbolCatalog.GetStr, new RuleClosure3 ( 0, env, globals ) );
                env.defineMethod ( VbSymbolCatalog.ToRes, new RuleClosure3 ( 1, env, globals ) );
            }

            // The operator's result type is whatever the Boolean constructor returns when called
            // with no arguments.
            env.defineVariable ( VbSymbolCatalog.TypeSymbol, env.lookupVariable ( VbSymbolCatalog.Boolean ).apply ( Compound.nil,null, globals ) );
            env.defineVariable ( VbSymbolCatalog.NameSymbol, CompoundCache.RuleOperatorName );
        }
        
        public override Flowable match ( Compound exp, Environment env, Globals globals )
        {
            Frame designationFrame = PairFrame.nil;
            // Only a comparison with exactly two operands binds Exp1 and Exp2; any other arity
            // yields the empty stream so the rule does not apply.
            if ( exp.Length (  ) == 2 )
            {
                designationFrame = designationFrame.addBinding ( new Binding ( VbSymbolCatalog.Exp1, exp.car ) );
                exp = exp.cdr; 
                designationFrame = designationFrame.addBinding ( new Binding ( VbSymbolCatalog.Exp2, exp.car ) );
                exp = exp.cdr;

                return designationFrame;
            }
            
            return KStream.theEmptyStream;
        }
        
        public RuleTypeConstructor (Environment e, Globals g) : base ( VbSymbolCatalog.EqualsOp )
        {
            env = e;
            globals = g;
            type = VbSymbolCatalog.VbComparingOperator;
            // Registering under VbComparingOperator makes this constructor the value that name
            // resolves to in e.
            e.defineVariable ( VbSymbolCatalog.VbComparingOperator, this );
        }
        
    }


    [Serializable]
    public class RuleClosure2:ClosureAtom
    {
        public Flowable ExecuteRule ( Environment env, Globals globals )
        {
            // SetObjectType and SetPmeType are set before MatchRuleHead and reset to ResetValue
            // after it, so RunRuleBody and the log call see these values only while the match
            // runs.
            env.lookupVariable ( VbSymbolCatalog.SetObjectType ).apply ( CompoundCache.SetObjectTypeArgs ??= new Compound ( CompoundCache.ObjectTypeValue, Compound.nil ),null, globals ).forceAllSolutions (  );
            env.lookupVariable ( VbSymbolCatalog.SetPmeType ).apply ( CompoundCache.SetPmeTypeArgs ??= new Compound ( CompoundCache.PmeTypeValue, Compound.nil ),null, globals ).forceAllSolutions (  );
            MatchRuleHead ( env, globals ).forceAllSolutions (  );
            // The resets run even when MatchRuleHead found no match, so no value leaks into later
            // rules.
            env.lookupVariable ( VbSymbolCatalog.SetObjectType ).apply ( CompoundCache.ResetArgs ??= new Compound ( CompoundCache.ResetValue, Compound.nil ),null, globals ).forceAllSolutions (  );
            env.lookupVariable ( VbSymbolCatalog.SetPmeType ).apply ( CompoundCache.ResetArgs ??= new Compound ( CompoundCache.ResetValue, Compound.nil ),null, globals ).forceAllSolutions (  );
            env.lookupVariable ( VbSymbolCatalog.SetPme ).apply ( CompoundCache.ResetArgs ??= new Compound ( CompoundCache.ResetValue, Compound.nil ),null, globals ).forceAllSolutions (  );
            env.lookupVariable ( VbSymbolCatalog.SetObjectName ).apply ( CompoundCache.ResetArgs ??= new Compound ( CompoundCache.ResetValue, Compound.nil ),null, globals ).forceAllSolutions (  );
            // Exp1, Exp2 and NameSymbol come from the frame bound by the type constructor's match;
            // the rewrite receives them after the keyword in that order.
            return env.lookupVariable ( VbSymbolCatalog.TranslateComparations ).apply ( env.lookupVariable ( VbSymbolCatalog.NotEqualsKeyword ).crossCons ( env.lookupVariable ( VbSymbolCatalog.Exp1 ).crossCons ( env.lookupVariable ( VbSymbolCatalog.Exp2 ).crossCons ( env.lookupVariable ( VbSymbolCatalog.NameSymbol ).crossCons ( Compound.nil ) ) ) ),null, globals );
        }
        
        public Flowable MatchRuleHead ( Environment env, Globals globals )
        {
            Sexp choiceExpression = env.lookupVariable ( VbSymbolCatalog.Exp1 ).getHead (  );
            Flowable designationStream = null;
            Frame cframe = PairFrame.nil;
            // Matching succeeds when Exp1's head has the shape (Dot X (Id MemberNameValue)); on
            // success X is bound in the returned frame and adjoined to env before the lookup
            // below.
            if ( (designationStream = MatchFunctorExpression ( choiceExpression, cframe, env, globals )) != KStream.theEmptyStream  ) 
            {
                env = env.adjoin ( ( Frame ) designationStream.getHead (  ) );
                // The inner test flips the lookup's head: a non-FALSE head yields FALSE, which the
                // outer test turns into TRUE, so the body runs only when the lookup's head is
                // exactly FALSE.
                return ((env.lookupVariable ( VbSymbolCatalog.EnumMigrateToIsComparison ).apply ( env.lookupVariable ( VbSymbolCatalog.Exp1 ).crossCons ( env.lookupVariable ( VbSymbolCatalog.Exp2 ).crossCons ( Compound.nil ) ),null , globals )).getHead (  ) != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead (  ) == Globals.FALSE ? Globals.TRUE : RunRuleBody ( env, globals );
            }
            else
            {
                // No match leaves nothing to log, so nil is returned and the rule is skipped for
                // this expression.
                designationStream = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        public Flowable RunRuleBody ( Environment env, Globals globals )
        {
            // The member name is stored before the object name is derived from X, and both are in
            // place before the warning is logged.
            env.lookupVariable ( VbSymbolCatalog.SetPme ).apply ( CompoundCache.SetMemberNameArgs ??= new Compound ( CompoundCache.MemberNameValue, Compound.nil ),null, globals ).forceAllSolutions (  );
            env.lookupVariable ( VbSymbolCatalog.SetObjectName ).apply ( MUtils.the_sexecuting ( VbSymbolCatalog.GetExpr,env.lookupVariable ( VbSymbolCatalog.FormatExpression ) ).apply ( env.lookupVariable ( VbSymbolCatalog.XSymbol ).crossCons ( Compound.nil ),null, globals ).crossCons ( Compound.nil ),null, globals ).forceAllSolutions (  );
            // The warning carries MemberNameValue, the member that CheckEndOfList required.
            return env.lookupVariable ( VbSymbolCatalog.LogEwi ).apply ( env.lookupVariable ( VbSymbolCatalog.LogErrorBehaviorDifferent ).crossCons ( CompoundCache.MemberNameValue.crossCons ( Compound.nil ) ),null, globals );
        }
        
        public Flowable MatchFunctorExpression ( Sexp exp, Frame cframe, Environment env, Globals globals )
        {
            if ( (exp = WfeHelper.wfeFunctorCheckExpression ( exp, VbSymbolCatalog.Dot )) != null ) 
            {
                return MatchFirstArgument ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            }

            return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstArgument ( Compound exp, Frame cframe, Environment env, Globals globals )
        {
            if ( exp != Compound.nil ) 
            {
                cframe = cframe.addBinding ( new Binding ( VbSymbolCatalog.XSymbol, exp.car ) );
                exp = exp.cdr; 
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // After binding X exactly one argument must remain; zero or two or more remaining
            // arguments fail the match.
            if ( exp != Compound.nil && exp.cdr == Compound.nil ) 
            {
                return MatchSecondArgument ( exp.car, cframe, env, globals );
            }

            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondArgument ( Sexp exp, Frame cframe, Environment env, Globals globals )
        {
            if ( (exp = WfeHelper.wfeFunctorCheckExpression ( exp, VbSymbolCatalog.Id )) != null ) 
            {
                return CheckEndOfList ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            }

            return KStream.theEmptyStream;
        }
        
        public Flowable CheckEndOfList ( Compound exp, Frame cframe, Environment env, Globals globals )
        {
            // Accepts exactly a one-element list whose element equals MemberNameValue; an empty
            // list, a longer list or any other element yields the empty stream.
            if ( !(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp ( CompoundCache.MemberNameValue )) ) 
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        
        public Flowable ResolveGoal ( Environment env, Globals globals )
        {
            // Display text is the formatted Exp1, then GoalSeparatorText, then the formatted Exp2.
            return env.lookupVariable ( VbSymbolCatalog.StringAppend ).apply ( MUtils.the_sexecuting ( VbSymbolCatalog.GetExpr,env.lookupVariable ( VbSymbolCatalog.FormatExpression ) ).apply ( env.lookupVariable ( VbSymbolCatalog.Exp1 ).crossCons ( Compound.nil ),null, globals ).crossCons ( CompoundCache.GoalSeparatorText.crossCons ( MUtils.the_sexecuting ( VbSymbolCatalog.GetExpr,env.lookupVariable ( VbSymbolCatalog.FormatExpression ) ).apply ( env.lookupVariable ( VbSymbolCatalog.Exp2 ).crossCons ( Compound.nil ),null, globals ).crossCons ( Compound.nil ) ) ),null, globals );
        }
		public int closureid  = 0; 
		public RuleClosure2 ( int cid, Environment env, Globals globals ) : base ( env ) 
		{
			closureid = cid; 
		}

		/// <summary>
		/// Closure id 1 runs the translation and id 0 builds the display text; both accept only an
		/// empty argument list.
		/// </summary>
		public override Flowable apply ( Compound args, Flowable exp, Globals globals )
		{
			Flowable result = null; 
			Flowable declarationFrame = null;
			switch ( closureid ) 
			{
				case 1:
					if ( args == Compound.nil ) 
					{
						declarationFrame = PairFrame.nil;
						result = ExecuteRule ( env.adjoin ( ( Frame ) declarationFrame.getHead (  ) ), globals );
					}
					else 
					{
						declarationFrame = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ( args == Compound.nil ) 
					{
						declarationFrame = PairFrame.nil;
						result = ResolveGoal ( env.adjoin ( ( Frame ) declarationFrame.getHead (  ) ), globals );
					}
					else 
					{
						declarationFrame = KStream.theEmptyStream;
					}
					break;
			} 
			// A failed argument match, or an id with no case, falls through to this fallback: the
			// call operator gives the empty stream, another symbol is returned as it is, and
			// anything else throws.
			if ( declarationFrame == KStream.theEmptyStream ) 
			{
				if ( exp == VbSymbolCatalog.CallXOperator ) 
				{
					result = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom ) 
				{
					result = exp; 
				}
				else 
				{
					throw new OutOfTheLanguageException ( exp );
				}
				
			}

			return result; 
		}
			public override ClosureAtom getcopy ( Environment env )
			{
				// The copy keeps the closure id but no globals; the globals passed to apply are
				// the ones used.
				return new RuleClosure2 ( closureid,env, null );
			}
    }
    [Serializable]
    public class QueryTypeConstructor:TypeConstructor
    {
        public static new Flowable DefineQueryType ( SymbolAtom functor, Environment env, Globals globals )
        {
            return env.defineVariable ( functor, new QueryTypeConstructor ( env, globals ) );
        }
        
        public override void execbody ( Environment env, Globals globals )
        {
            // Methods are registered once per environment; later runs only rebind the type and
            // name variables.
            if ( !env.IsInitialized (  ) )
            {
                env.defineMethod ( VbSymbolCatalog.GetStr, new RuleClosure2 ( 0, env, globals ) );
                env.defineMethod ( VbSymbolCatalog.ToRes, new RuleClosure2 ( 1, env, globals ) );
            }

            env.defineVariable ( VbSymbolCatalog.TypeSymbol, env.lookupVariable ( VbSymbolCatalog.Boolean ).apply ( Compound.nil,null, globals ) );
            env.defineVariable ( VbSymbolCatalog.NameSymbol, CompoundCache.QueryOperatorName );
        }
        
        public override Flowable match ( Compound exp, Environment env, Globals globals )
        {
            Frame designationFrame = PairFrame.nil;
            // Only a comparison with exactly two operands binds Exp1 and Exp2; any other arity
            // yields the empty stream so the rule does not apply.
            if ( exp.Length (  ) == 2 )
            {
                designationFrame = designationFrame.addBinding ( new Binding ( VbSymbolCatalog.Exp1, exp.car ) );
                exp = exp.cdr; 
                designationFrame = designationFrame.addBinding ( new Binding ( VbSymbolCatalog.Exp2, exp.car ) );
                exp = exp.cdr;

                return designationFrame;
            }
            
            return KStream.theEmptyStream;
        }
        
        public QueryTypeConstructor (Environment e, Globals g) : base ( VbSymbolCatalog.NotEqualsOp )
        {
            env = e;
            globals = g;
            type = VbSymbolCatalog.VbComparingOperator;
            // Registering under VbComparingOperator makes this constructor the value that name
            // resolves to in e.
            e.defineVariable ( VbSymbolCatalog.VbComparingOperator, this );
        }
        
    }


#if DUPLICATE_COPY // a second, shorter copy of QueryClosure (the built copy stands in its own file)
    [Serializable]
    public class QueryClosure:ClosureAtom
    {
        public Flowable BuildResultCall ( Environment env, Globals globals )
        {
            return env.lookupVariable ( VbSymbolCatalog.TranslateComparations ).apply ( env.lookupVariable ( VbSymbolCatalog.GreaterEqualsKeyword ).crossCons ( env.lookupVariable ( VbSymbolCatalog.Exp1 ).crossCons ( env.lookupVariable ( VbSymbolCatalog.Exp2 ).crossCons ( env.lookupVariable ( VbSymbolCatalog.NameSymbol ).crossCons ( Compound.nil ) ) ) ),null, globals );
        }
        
        public Flowable ResolveQuery ( Environment env, Globals globals )
        {
            // Display text is the formatted Exp1, then QuerySeparatorText, then the formatted
            // Exp2.
            return env.lookupVariable ( VbSymbolCatalog.StringAppend ).apply ( MUtils.the_sexecuting ( VbSymbolCatalog.GetExpr,env.lookupVariable ( VbSymbolCatalog.FormatExpression ) ).apply ( env.lookupVariable ( VbSymbolCatalog.Exp1 ).crossCons ( Compound.nil ),null, globals ).crossCons ( CompoundCache.QuerySeparatorText.crossCons ( MUtils.the_sexecuting ( VbSymbolCatalog.GetExpr,env.lookupVariable ( VbSymbolCatalog.FormatExpression ) ).apply ( env.lookupVariable ( VbSymbolCatalog.Exp2 ).crossCons ( Compound.nil ),null, globals ).crossCons ( Compound.nil ) ) ),null, globals );
        }
		public int closureid  = 0; 
		public QueryClosure ( int cid, Environment env, Globals globals ) : base ( env ) 
		{
			closureid = cid; 
		}

		/// <summary>
		/// Closure id 1 builds the translated comparison and id 0 the display text; both take no
		/// arguments.
		/// </summary>
		public override Flowable apply ( Compound args, Flowable exp, Globals globals )
		{
			Flowable result = null; 
			Flowable declarationFrame = null;
			switch ( closureid ) 
			{
				case 1:
					if ( args == Compound.nil ) 
					{
						declarationFrame = PairFrame.nil;
						result = BuildResultCall ( env.adjoin ( ( Frame ) declarationFrame.getHead (  ) ), globals );
					}
					else 
					{
						declarationFrame = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ( args == Compound.nil ) 
					{
						declarationFrame = PairFrame.nil;
						result = ResolveQuery ( env.adjoin ( ( Frame ) declarationFrame.getHead (  ) ), globals );
					}
					else 
					{
						declarationFrame = KStream.theEmptyStream;
					}
					break;
			} 
			// A failed argument match, or an id with no case, falls through to this fallback: the
			// call operator gives the empty stream, another symbol is returned as it is, and
			// anything else throws.
			if ( declarationFrame == KStream.theEmptyStream ) 
			{
				if ( exp == VbSymbolCatalog.CallXOperator ) 
				{
					result = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom ) 
				{
					result = exp; 
				}
				else 
				{
					throw new OutOfTheLanguageException ( exp );
				}
				
			}

			return result; 
		}
			public override ClosureAtom getcopy ( Environment env )
			{
				return new QueryClosure ( closureid,env, null );
			}
    }
#endif
}
