/*
 * Runs one of four rule bodies chosen by an integer id, each of which checks its argument list
 * against a pattern and then reads and writes variables in its captured environment. Ids 0, 1 and
 * 3 need exactly one argument, which they bind to a fixed name in a new frame. Id 2 needs no
 * arguments and runs a chain of type checks on the variables Id, Item and Self, setting flags on
 * them. When the pattern fails, apply falls back to returning an empty stream or the call
 * expression, or throws. The helper methods share no state apart from the environment passed to
 * them.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.AmbEvaluation;
using System;
namespace Zenletia.VBUpgrade.AmbEvaluation
{
	#region Rules Class
	/// <summary>
	/// A closure whose behaviour depends only on closureid; getcopy keeps the id and swaps in a new
	/// environment.
	/// </summary>
	[System.Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the branch in apply. Values outside 0 to 3 leave args1 null, so apply returns
		/// null without reaching the fallback.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored, so getcopy can pass null.
		/// </summary>
		public RuleClosure(int cid,Environment env,Globals globals) : base(env)
		{
			closureid =  cid;
		}
		
		#endregion
		#region Closure Apply
		/// <summary>
		/// Each branch first binds the arguments into a frame and then runs its body in env
		/// extended by that frame. If binding yields the empty stream, the body is skipped and rt
		/// comes from the fallback after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rt = null;
			Flowable args1 = null;
			bool upgradeNotCondition = default(bool);
			switch(closureid)
			{
				case 0:
					args1 = BindName(args,env,globals);
					upgradeNotCondition = (args1 != KStream.theEmptyStream);
					if (upgradeNotCondition)
					{
						rt = EvaluateNegation(env.adjoin((Frame)(object)args1.getHead()), globals);
					}
					break;
				case 1:
					args1 = BindSymbol(args,env,globals);
					upgradeNotCondition = (args1 != KStream.theEmptyStream);
					if (upgradeNotCondition)
					{
						rt = CopyBindings(env.adjoin((Frame)(object)args1.getHead()), globals);
					}
					break;
				// Matches only an empty argument list, so the body runs in env adjoined with an
				// empty frame. Any argument sets args1 to the empty stream, which sends control to
				// the fallback.
				case 2:
					upgradeNotCondition = (args != Compound.nil);
					if(! upgradeNotCondition)
					{
						args1 = PairFrame.nil;
						rt = ExecuteAssertion(env.adjoin((Frame)(object)args1.getHead()), globals);
					}
					else
					{
						args1 = KStream.theEmptyStream;
					}
					break;
				case 3:
					args1 = BindFirstArgument(args,env,globals);
					upgradeNotCondition = (args1 != KStream.theEmptyStream);
					if (upgradeNotCondition)
					{
						rt = StoreArgument(env.adjoin((Frame)(object)args1.getHead()), globals);
					}
					break;
			}
			// Fallback when the arguments did not match: a call through CallXOperator yields the
			// empty stream, a non-symbol expression is returned as is, and a symbol is treated as
			// outside the language.
			upgradeNotCondition = (args1 != KStream.theEmptyStream);
			if(! upgradeNotCondition)
			{
				upgradeNotCondition = (exp != UpgradeSymbols.CallXOperator);
				if(! upgradeNotCondition)
				{
					rt =  KStream.theEmptyStream; 
				}
				else
				{
					upgradeNotCondition = (exp is SymbolAtom);
					if(! upgradeNotCondition)
					{
						rt = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rt;
		}
		/// <summary>
		/// The test keeps exp when it is not nil and its tail is nil, so it accepts exactly one
		/// argument. For (x) it binds Value to x; for () or (x y) it returns the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env , Globals globals) 
		{
			Frame cframe1 = PairFrame.nil;
			Compound upgradeIgnoredArguments0 = Compound.nil;
			if (! ((exp == upgradeIgnoredArguments0) || (! (((Compound)(exp.cdr)) == upgradeIgnoredArguments0))))
			{
				cframe1 = cframe1.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)exp.car));
				return cframe1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Copies the value bound by BindFirstArgument into the IsType variable, and returns
		/// whatever setVariable returns.
		/// </summary>
		public Flowable StoreArgument(Environment env , Globals globals) 
		{
			return env.setVariable(UpgradeSymbols.IsType, env.lookupVariable(UpgradeSymbols.Value));
		}
		
		/// <summary>
		/// Runs four steps in order, forcing the first three before continuing so that their flag
		/// writes take place before ProcessMatches, whose result is returned.
		/// </summary>
		public Flowable ExecuteAssertion(Environment env , Globals globals) 
		{
			Flowable temp329 = null;
			Flowable temp330 = null;
			object upgradeNotCondition = default(object);
			// The first step runs only if Id is a VbIdReference. It then compares the complete
			// name of Self with the complete name of Self's type, both taken from SymbolTable. If
			// they are equal, Id gets SetIsType(TRUE); otherwise the step yields TRUE and does
			// nothing.
			upgradeNotCondition = EvaluateSolvable(env,globals).getHead();
			upgradeNotCondition = (upgradeNotCondition != Globals.FALSE? env.lookupVariable(UpgradeSymbols.IsEqual).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals): Globals.FALSE).getHead();
			// CachedCompound09 is a lazily created one-element list (TRUE) that is shared by every
			// flag setter in this class.
			temp329 = upgradeNotCondition != Globals.FALSE? MUtils.the_sexecuting(UpgradeSymbols.SetIsType, env.lookupVariable(UpgradeSymbols.Id)).apply(KnownSymbols.CachedCompound09 ?? (KnownSymbols.CachedCompound09 = new Compound(Globals.TRUE, Compound.nil)), null, globals): Globals.TRUE;
			temp329.forceAllSolutions();
			// The second step applies when Item is a VbIdReference and IsEnumElement holds for
			// Self; in that case Item, not Id, is marked with SetIsType(TRUE).
			upgradeNotCondition = TestHasSolution(env,globals).getHead();
			upgradeNotCondition = (upgradeNotCondition != Globals.FALSE? env.lookupVariable(UpgradeSymbols.IsEnumElement).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil), null, globals): Globals.FALSE).getHead();
			temp330 = upgradeNotCondition != Globals.FALSE? MUtils.the_sexecuting(UpgradeSymbols.SetIsType, env.lookupVariable(UpgradeSymbols.Item)).apply(KnownSymbols.CachedCompound09 ?? (KnownSymbols.CachedCompound09 = new Compound(Globals.TRUE, Compound.nil)), null, globals): Globals.TRUE;
			temp330.forceAllSolutions();
			ProcessGoals(env,globals).forceAllSolutions();
			return ProcessMatches(env,globals);
		}
		
		/// <summary>
		/// When Item has the IdMarker functor with exactly one argument, it is marked with
		/// SetIsLeftSide(TRUE). Otherwise the result is nil, which apply returns for id 2.
		/// </summary>
		public Flowable ProcessMatches(Environment env , Globals globals) 
		{
			Sexp exp36 = env.lookupVariable(UpgradeSymbols.Item).getHead();
			Flowable temp329 = null;
			Frame cframe37 = PairFrame.nil;
			if (!((temp329 = MatchExpression(exp36,cframe37,env,globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)temp329.getHead());
				return MUtils.the_sexecuting(UpgradeSymbols.SetIsLeftSide, env.lookupVariable(UpgradeSymbols.Item)).apply(KnownSymbols.CachedCompound09 ?? (KnownSymbols.CachedCompound09 = new Compound(Globals.TRUE, Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// A non-null result from the functor check is cast to Compound, and its tail must pass the
		/// one-element test in CollectFrame. The frame passed in is returned unchanged, so a match
		/// adds no bindings.
		/// </summary>
		public Flowable MatchExpression(Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			object wfeHelperExpressionResult38 = default(object);
			wfeHelperExpressionResult38 = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.IdMarker);
			if ((wfeHelperExpressionResult38 != null))
			{
				return CollectFrame((((Compound)(wfeHelperExpressionResult38)).cdr as Compound),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same one-element test as BindFirstArgument, but only as a filter: it returns cframe or
		/// the empty stream.
		/// </summary>
		public Flowable CollectFrame(Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			Compound upgradeIgnoredArguments39 = Compound.nil;
			if (! ((exp == upgradeIgnoredArguments39) || (! (((Compound)(exp.cdr)) == upgradeIgnoredArguments39))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Does the same as ProcessMatches, but for Id and SetIsInDot.
		/// </summary>
		public Flowable ProcessGoals(Environment env , Globals globals) 
		{
			Sexp exp40 = env.lookupVariable(UpgradeSymbols.Id).getHead();
			Flowable temp330 = null;
			Frame cframe41 = PairFrame.nil;
			if (!((temp330 = MatchGoal(exp40,cframe41,env,globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)temp330.getHead());
				return MUtils.the_sexecuting(UpgradeSymbols.SetIsInDot, env.lookupVariable(UpgradeSymbols.Id)).apply(KnownSymbols.CachedCompound09 ?? (KnownSymbols.CachedCompound09 = new Compound(Globals.TRUE, Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		public Flowable MatchGoal(Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			object wfeHelperExpressionResult42 = default(object);
			wfeHelperExpressionResult42 = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.IdMarker);
			if ((wfeHelperExpressionResult42 != null))
			{
				return CollectGoalFrame((((Compound)(wfeHelperExpressionResult42)).cdr as Compound),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// One-element filter for MatchGoal; it returns cframe unchanged on success.
		/// </summary>
		public Flowable CollectGoalFrame(Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			Compound upgradeIgnoredArguments43 = Compound.nil;
			if (! ((exp == upgradeIgnoredArguments43) || (! (((Compound)(exp.cdr)) == upgradeIgnoredArguments43))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Turns the VbIdReference type test on Item into TRUE or FALSE for use in
		/// ExecuteAssertion.
		/// </summary>
		public Flowable TestHasSolution(Environment env , Globals globals) 
		{
			Sexp exp44 = env.lookupVariable(UpgradeSymbols.Item).getHead();
			Frame cframe45 = PairFrame.nil;
			Flowable temp331 = null;
			if (!((temp331 = CheckTypeMatch(exp44,cframe45,env,globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable CheckTypeMatch(Sexp expr , Frame cframe , Environment env , Globals globals) 
		{
			if (!AMHelper.isType(UpgradeSymbols.VbIdReference, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Does the same as TestHasSolution, but tests Id instead of Item.
		/// </summary>
		public Flowable EvaluateSolvable(Environment env , Globals globals) 
		{
			Sexp exp46 = env.lookupVariable(UpgradeSymbols.Id).getHead();
			Frame cframe47 = PairFrame.nil;
			Flowable temp332 = null;
			if (!((temp332 = CheckTypeOfMatch(exp46,cframe47,env,globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable CheckTypeOfMatch(Sexp expr , Frame cframe , Environment env , Globals globals) 
		{
			if (!AMHelper.isType(UpgradeSymbols.VbIdReference, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Uses the same one-argument rule as BindFirstArgument but binds the argument to OtherDot.
		/// </summary>
		public Flowable BindSymbol(Compound exp, Environment env , Globals globals) 
		{
			Frame cframe2 = PairFrame.nil;
			Compound upgradeIgnoredArguments1 = Compound.nil;
			if (! ((exp == upgradeIgnoredArguments1) || (! (((Compound)(exp.cdr)) == upgradeIgnoredArguments1))))
			{
				cframe2 = cframe2.addBinding(new Binding(UpgradeSymbols.OtherDot, (Flowable)exp.car));
				return cframe2;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Copies five attributes of the OtherDot object into variables of the same names. The
		/// first four writes are forced at once; the fifth is returned unforced.
		/// </summary>
		public Flowable CopyBindings(Environment env , Globals globals) 
		{
			env.setVariable(UpgradeSymbols.IsType, MUtils.the_sexecuting(UpgradeSymbols.IsType, env.lookupVariable(UpgradeSymbols.OtherDot))).forceAllSolutions();
			env.setVariable(UpgradeSymbols.IsRefParam, MUtils.the_sexecuting(UpgradeSymbols.IsRefParam, env.lookupVariable(UpgradeSymbols.OtherDot))).forceAllSolutions();
			env.setVariable(UpgradeSymbols.IsOutParam, MUtils.the_sexecuting(UpgradeSymbols.IsOutParam, env.lookupVariable(UpgradeSymbols.OtherDot))).forceAllSolutions();
			env.setVariable(UpgradeSymbols.InsideCall, MUtils.the_sexecuting(UpgradeSymbols.InsideCall, env.lookupVariable(UpgradeSymbols.OtherDot))).forceAllSolutions();
			return env.setVariable(UpgradeSymbols.AspRequestQs, MUtils.the_sexecuting(UpgradeSymbols.AspRequestQs, env.lookupVariable(UpgradeSymbols.OtherDot)));
		}
		
		/// <summary>
		/// Uses the same one-argument rule but binds the argument to CompleteName, which AssertFact
		/// reads later.
		/// </summary>
		public Flowable BindName(Compound exp, Environment env , Globals globals) 
		{
			Frame cframe3 = PairFrame.nil;
			Compound upgradeIgnoredArguments2 = Compound.nil;
			if (! ((exp == upgradeIgnoredArguments2) || (! (((Compound)(exp.cdr)) == upgradeIgnoredArguments2))))
			{
				cframe3 = cframe3.addBinding(new Binding(UpgradeSymbols.CompleteName, (Flowable)exp.car));
				return cframe3;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns TRUE without acting unless ReportManager is not null and RefAdded is false. In
		/// that case it calls AssertFact. Example: with a ReportManager and RefAdded false, notNull
		/// is TRUE and notAdded is TRUE, so the reference is added.
		/// </summary>
		public Flowable EvaluateNegation(Environment env , Globals globals) 
		{
			Flowable notNull = null;
			Flowable notAdded = null;
			object upgradeNotCondition = default(object);
			upgradeNotCondition = env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.ReportManager).crossCons(Compound.nil), null, globals).getHead();
			notNull = upgradeNotCondition != Globals.FALSE? Globals.FALSE: Globals.TRUE;
			upgradeNotCondition = notNull.getHead();
			if (upgradeNotCondition != Globals.FALSE)
			{
				// Read only when a ReportManager exists; otherwise notAdded stays FALSE and
				// nothing is added.
				upgradeNotCondition = env.lookupVariable(UpgradeSymbols.RefAdded).getHead();
				notAdded = upgradeNotCondition != Globals.FALSE? Globals.FALSE: Globals.TRUE;
			}
			else
			{
				notAdded = Globals.FALSE;
			}
			upgradeNotCondition = notAdded.getHead();
			return upgradeNotCondition == Globals.FALSE? Globals.TRUE: AssertFact(env,globals);
		}
		
		/// <summary>
		/// Registers CompleteName with ReportManager, then sets RefAdded to TRUE so that later
		/// calls seeing that variable skip the add.
		/// </summary>
		public Flowable AssertFact(Environment env , Globals globals) 
		{
			MUtils.the_sexecuting(UpgradeSymbols.AddReference, env.lookupVariable(UpgradeSymbols.ReportManager)).apply(env.lookupVariable(UpgradeSymbols.CompleteName).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(UpgradeSymbols.RefAdded, Globals.TRUE);
		}
		#endregion
		#region Closure Copy
		/// <summary>
		/// The copy shares closureid and drops globals, which the constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(closureid,env,null);
		}
		#endregion
	}
}
