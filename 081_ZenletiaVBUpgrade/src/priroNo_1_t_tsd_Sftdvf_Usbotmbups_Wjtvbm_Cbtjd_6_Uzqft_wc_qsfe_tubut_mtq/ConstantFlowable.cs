/*
 * Implements a closure whose behavior is picked by a numeric id: apply checks the argument list
 * against one of four shapes, binds the matched parts in a frame, adjoins that frame to the
 * captured environment and evaluates a fixed body there. Ids 0, 2 and 3 check the argument count
 * directly, while id 1 pattern-matches the first argument through ColonNopMatcher and continues
 * into call with label 0 for the rest. When no frame results, apply falls back on the expression
 * passed in.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
	[Serializable()]
	public class ConstantFlowable : ClosureAtom
	{
		/// <summary>
		/// Selects the argument shape and body used by apply; getcopy carries it to the copy.
		/// </summary>
		public int closureid = 0;
		
		public ConstantFlowable( int cid, Environment env, Globals globals)
		:
			base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list: (a) gives the empty frame with no bindings, while
		/// () or (a b) give the empty stream.
		/// </summary>
		public Flowable BindNothing (Compound exp, Environment env, Globals globals)
		{
			Frame bind = PairFrame.nil;
			
			if (!(exp == Compound.nil ||
				(exp.cdr != Compound.nil)))
			{
				return bind; 
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for id 3: ignores its environment and yields Globals.FALSE.
		/// </summary>
		public Flowable ReturnFalse (Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		
		/// <summary>
		/// For (x y), binds Stringvar to x and LeftUpgraded to y; any other length yields the empty
		/// stream so apply falls back.
		/// </summary>
		public Flowable BindTwoArguments (Compound exp, Environment env, Globals globals)
		{
			Frame bind = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				bind = bind.addBinding(new Binding(VbSymbols.Stringvar, (Flowable)exp.car));
				exp = exp.cdr;
				
				bind = bind.addBinding(new Binding(VbSymbols.LeftUpgraded, (Flowable)exp.car));
				exp = exp.cdr;
				
				return bind;
			}
			else  
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for id 2: calls ColonEquals with ArrowRes applied to Stringvar, and with
		/// MidAssignmentReplaceInCasting applied to LeftUpgraded and a ForceType call. That
		/// ForceType call gets the GetTypeSymbol executor over SymbolTableName applied to
		/// Stringvar, plus AmpString and AmpNop called with no arguments; each crossCons chain
		/// ending in Compound.nil builds one argument list.
		/// </summary>
		public Flowable BuildCallExpansion (Environment env, Globals globals)
		{
			return  env.lookupVariable(VbSymbols.ColonEquals).apply( env.lookupVariable(VbSymbols.ArrowRes).apply( env.lookupVariable(VbSymbols.Stringvar).crossCons(((Flowable)Compound.nil)), (Flowable)null, globals).crossCons( env.lookupVariable(VbSymbols.MidAssignmentReplaceInCasting).apply( env.lookupVariable(VbSymbols.ForceType).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply( env.lookupVariable(VbSymbols.Stringvar).crossCons(((Flowable)Compound.nil)), (Flowable)null, globals)                                 .crossCons( env.lookupVariable(VbSymbols.AmpString).apply(((Compound)Compound.nil), (Flowable)null, globals)                                    .crossCons( env.lookupVariable(VbSymbols.AmpNop).apply(((Compound)Compound.nil), (Flowable)null, globals)                                       .crossCons(((Flowable)Compound.nil)))), (Flowable)null, globals)                                 .crossCons( env.lookupVariable(VbSymbols.LeftUpgraded).crossCons(((Flowable)Compound.nil))), (Flowable)null, globals)                  .crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Matches the first argument against ColonNopMatcher, passes each frame through
		/// SchMatcherInternalFunction under Sch, then continues each via call label 0 with the
		/// remaining arguments, giving a stream of frames.
		/// </summary>
		public Flowable MatchPatternArguments (Compound exp, Environment env, Globals globals)
		{
			Frame bind = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				return new MatchSchArgs().apply(
					new SchMatcherFuncList(new ConstantFlowable.ColonNopMatcher(env), null)
					, exp.car, bind, env, globals).flatmap(
						new SchMatcherInternalFunction( VbSymbols.Sch, new SchMatcherFuncList(new ConstantFlowable.ColonNopMatcher(env), null)
						, exp.car, env)).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		[Serializable()]
		public  class ColonNopMatcher : SchMatcherFunc 
		{				
			Environment env = null;
			
			public ColonNopMatcher(Environment e){ env = e;}
			/// <summary>
			/// Accepts exp only when the ColonNop functor check returns an expression whose tail is
			/// empty; the incoming frame is returned unchanged.
			/// </summary>
			public Flowable MatchExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.ColonNop)) != null)
				{
					return MatchEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				else 
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEnd (Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
				{
					return cframe;
				}
				else 
				{
					return KStream.theEmptyStream;
				}
			}
			
			public override Flowable match (Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpression(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Continuation for label 0: the remaining arguments must be exactly one, added as
		/// LeftUpgraded; for (p q) the rest (q) binds LeftUpgraded to q.
		/// </summary>
		public Flowable AddSingleBinding (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil ||
				(exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(VbSymbols.LeftUpgraded, (Flowable)exp.car));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 1: MidAssignmentReplaceInCasting applied to Caret(Sch, LeftUpgraded) and to
		/// LeftUpgraded.
		/// </summary>
		public Flowable ApplyBoundArguments (Environment env, Globals globals)
		{
			return  env.lookupVariable(VbSymbols.MidAssignmentReplaceInCasting).apply( env.lookupVariable(VbSymbols.Caret).apply( env.lookupVariable(VbSymbols.Sch).crossCons( 
					env.lookupVariable(VbSymbols.LeftUpgraded).crossCons(((Flowable)Compound.nil))), (Flowable)null, globals)                  .crossCons( 
				env.lookupVariable(VbSymbols.LeftUpgraded).crossCons(((Flowable)Compound.nil))), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Same count check as BindTwoArguments, but the first argument goes to LeftUpgradedCast.
		/// </summary>
		public Flowable BindPairArguments (Compound exp, Environment env, Globals globals)
		{
			Frame bind = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				bind = bind.addBinding(new Binding(VbSymbols.LeftUpgradedCast, (Flowable)exp.car));
				exp = exp.cdr;
				
				bind = bind.addBinding(new Binding(VbSymbols.LeftUpgraded, (Flowable)exp.car));
				exp = exp.cdr;
				
				return bind;
			}
			else  
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable LookupFirstVariable (Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.LeftUpgradedCast);
		}
		
		#region Apply
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
					// Label 1 evaluates the id 1 body for one matched frame, storing the adjoined
					// environment in the static InternalFunction.addjoinresult first.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyBoundArguments(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 0:
					// State holds the remaining arguments, environment and globals as packed by
					// MatchPatternArguments.
					result = AddSingleBinding(((Compound)state[0]), (Frame)arg, (Environment)state[1], ((Globals)state[2]));
					break;
				default:
					break;
			}
			return result;
		}
		#endregion
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			switch ( closureid)
			{
				case 3:
					if ((frame = this.BindNothing(args, this.env, globals)) != KStream.theEmptyStream)
						{
							result = this.ReturnFalse(env.adjoin((Frame)frame.getHead()), globals);
						}
					break;
				case 2:
					if ((frame = this.BindTwoArguments(args, this.env, globals)) != KStream.theEmptyStream)
						{
							result = this.BuildCallExpansion(env.adjoin((Frame)frame.getHead()), globals);
						}
					break;
				case 1:
					if ((frame = this.MatchPatternArguments(args, this.env, globals)) != KStream.theEmptyStream)
					{
						// Otherwise only the first matching frame is evaluated; for Callxoperator
						// every frame is evaluated through call label 1 and the results flattened.
						if (exp != VbSymbols.Callxoperator)
						{
							result = this.ApplyBoundArguments(env.adjoin((Frame)frame.getHead()), globals);
						}
						else 
						{
							result = ((Flowable)frame).flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 0:
					if ((frame = this.BindPairArguments(args, this.env, globals)) != KStream.theEmptyStream)
					{
						result = this.LookupFirstVariable(env.adjoin((Frame)frame.getHead()), globals);
					}
					break;
					// Any other id leaves frame null, so the fallback is skipped and null is
					// returned.
					default:
					break;
			}
			// No shape matched: Callxoperator yields no results, a symbol is returned as is,
			// anything else throws OutOfTheLanguageException.
			if (frame == KStream.theEmptyStream)
			{
				if (exp == VbSymbols.Callxoperator)
				{
					return KStream.theEmptyStream;
				}
				else 
				{
					if (exp is SymbolAtom)
						{
							return exp;
						}
						else 
						{
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the id but binds the given environment; the constructor ignores globals.
			return new ConstantFlowable(closureid, env, null);
		}
	}
}
