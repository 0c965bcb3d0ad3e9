/*
 * Matches an argument list against one of three rule patterns chosen by closureid. A match binds
 * parts of the matched form into a frame, then calls the HasCastToDynamic closure found in the
 * environment. Each matcher returns either KStream.theEmptyStream or a stream of frames. In a
 * CallXOperator call every frame is processed lazily through flatmap; otherwise only the first
 * frame is adjoined to env and used. The flatmap callbacks come back through call with a numeric
 * label, so the labels built in apply and the matchers must stay in step with the switch in call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	[Serializable]
	public class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule group in apply: 2 for the ParserSymbols.PercentUserType form, 1 for
		/// PercentCall and 0 for PercentParen. Any other value leaves result null rather than
		/// empty, so apply returns null without trying a rule.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument isn't stored; only env reaches the base closure, which is why
		/// getcopy can pass null here.
		/// </summary>
		public RuleClosure4( int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env ) 
		{
			this.closureid = cid;
		}
		
		
		public override Flowable apply( Compound args, Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			Flowable answer = null;
			Flowable result = null;
			switch( this.closureid)
			{
				case 2: 
					result = this.MatchUserTypeArgs( args, this.env, globals);
					if ( result != KStream.theEmptyStream ) 
					{
						// Outside a CallXOperator call only the head frame of the match stream is
						// used; with CallXOperator every frame is mapped through call label 4
						// instead.
						if ( exp != ParserSymbols.CallXOperator ) 
						{
							answer = this.ReturnExpr( this.env.adjoin( (Frame) result.getHead()), globals);
						}
						else
						{
							answer = result.flatmap( ( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction( this, 4, new Object[] { globals}));
						}
					}
					break;
				case 1: 
					result = this.MatchPercentCallArgs( args, this.env, globals);
					if ( result != KStream.theEmptyStream ) 
					{
						if ( exp != ParserSymbols.CallXOperator ) 
						{
							// For this form the answer is the HasCastToDynamic result itself, not
							// the bound Expr as in case 2.
							answer = this.CheckCallCastToDynamic( this.env.adjoin( (Frame) result.getHead()), globals);
						}
						else
						{
							answer = result.flatmap( ( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction( this, 1, new Object[] { globals}));
						}
					}
					break;
				case 0: 
					result = this.MatchPercentParenArgs( args, this.env, globals);
					if ( result != KStream.theEmptyStream ) 
					{
						if ( exp != ParserSymbols.CallXOperator ) 
						{
							answer = this.CheckParenCastToDynamic( this.env.adjoin( (Frame) result.getHead()), globals);
						}
						else
						{
							answer = result.flatmap( ( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction( this, 0, new Object[] { globals}));
						}
					}
					break;
			}
			// Fallback when the chosen matcher found nothing: CallXOperator gets the empty stream,
			// a bare SymbolAtom is returned unchanged, and any other expression raises
			// OutOfTheLanguageException.
			if ( result == KStream.theEmptyStream ) 
			{
				if ( exp == ParserSymbols.CallXOperator ) 
				{
					answer = KStream.theEmptyStream;
				}
				else
				{
					if ( exp is SymbolAtom ) 
					{
						answer = exp;
					}
					else
					{
						throw new OutOfTheLanguageException( exp);
					}
				}
			}
			return answer;
		}
		
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ) 
		{
			// Rebuilds the same rule group over another environment; closureid is the only state
			// carried across.
			return new RuleClosure4( this.closureid, env, null);
		}
		
		// WFE DECLARATION
		public  Flowable MatchUserTypeArgs( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Frame starterFrame = PairFrame.nil;
			if ( exp != Compound.nil ) 
			{
				// The first argument must be the PercentUserType form carrying the dynamic
				// keyword. Each frame it yields goes with the remaining arguments (exp.cdr) to
				// MatchExprArg through call label 3. For example, with args (F E), F is checked
				// and E must be the only argument left.
				return MatchUserTypeFunctor( exp.car, starterFrame, env, globals).flatmap( ( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction( this, 3, new Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// SEMANTIC RULE 1
		public  Flowable MatchExprArg( Compound exp,  Frame cframe,  Environment env, Globals globals) 
		{
			// Exactly one remaining argument is accepted; none, or two or more, give the empty
			// stream.
			if ( ((exp != Compound.nil ) && ((exp.cdr == Compound.nil )))) 
			{
				return this.FilterByCastCheck( this.BindExpr( exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// SEMANTIC RULE 2
		public  Flowable FilterByCastCheck( Flowable matchresult, Environment env, Globals globals) 
		{
			Flowable result;
			if ( matchresult == KStream.theEmptyStream ) 
			{
				return KStream.theEmptyStream;
			}
			result = null;
			// The check runs in env extended with the new frame, so the lookup of Expr finds the
			// argument just bound by BindExpr.
			result = this.CheckExprCastToDynamic( env.adjoin( (Frame) matchresult), globals);
			if ( result == KStream.theEmptyStream ) 
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				// A single result keeps the frame unless it is Globals.FALSE. A result with
				// several values is mapped through call label 2, which yields the frame once for
				// each value other than FALSE.
				if ( result.isSingletonStream() ) 
				{
					if ( result != Globals.FALSE ) 
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap( ( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction( this, 2, new Object[] { matchresult}));
				}
			}
			return result;
		}
		
		
		
		// SEMANTIC RULE 3
		public  Flowable CheckExprCastToDynamic( Environment env, Globals globals) 
		{
			// Both the check closure and Expr are looked up in env, so env must already hold a
			// frame binding Expr. The Expr value, combined with Compound.nil through crossCons,
			// forms the argument list.
			return env.lookupVariable( ParserSymbols.HasCastToDynamic).apply( env.lookupVariable( ParserSymbols.Expr).crossCons( Compound.nil), null, globals);
		}
		
		
		
		// SEMANTIC RULE 4
		public  Flowable BindExpr( Sexp exp,  Frame cframe,  Environment env, Globals globals) 
		{
			// The frame returned by addBinding is itself the match result, standing as a one-frame
			// stream.
			cframe = cframe.addBinding( new Binding( ParserSymbols.Expr, exp));
			return cframe;
		}
		
		
		
		// WFE DECLARATION
		public  Flowable MatchUserTypeFunctor( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// wfeFunctorCheckExpression returns null when exp isn't the PercentUserType form.
			// Otherwise its result is treated as a Compound whose cdr holds the operands.
			exp = WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.PercentUserType);
			if ( exp != null ) 
			{
				return this.MatchDynamicKeyword(( ( Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// SEMANTIC RULE 5
		public  Flowable MatchDynamicKeyword( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// With the negations simplified, this holds only when exp has exactly one element and
			// that element equalp DynamicKeyword. The frame then passes through without new
			// bindings.
			if ( ((exp != Compound.nil ) && ((( (exp.cdr != Compound.nil ) || ((exp.car.equalp( KeywordAtomTable.DynamicKeyword) == false)))) == false))) 
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// SEMANTIC RULE 6
		public  Flowable ReturnExpr( Environment env, Globals globals) 
		{
			return env.lookupVariable( ParserSymbols.Expr);
		}
		
		
		// WFE DECLARATION
		public  Flowable MatchPercentCallArgs( Compound exp, Environment env, Globals globals) 
		{
			Frame starterFrame = PairFrame.nil;
			// Exactly one argument, the PercentCall form, is accepted.
			if ( ((exp != Compound.nil ) && ((exp.cdr == Compound.nil )))) 
			{
				return this.MatchPercentCallFunctor( exp.car, starterFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// WFE DECLARATION
		public  Flowable MatchPercentCallFunctor( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.PercentCall);
			if ( exp != null ) 
			{
				return this.BindCallParts(( ( Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// SEMANTIC RULE 7
		public  Flowable BindCallParts( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// The operand list must have exactly two items: the first is bound to Expr and the
			// second to Params. For example, operands (A B) give the frame {Expr: A, Params: B},
			// while (A) gives the empty stream.
			if ( exp.Length() == 2 ) 
			{
				cframe = cframe.addBinding( new Binding( ParserSymbols.Expr, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( ParserSymbols.Params, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// SEMANTIC RULE 8
		public  Flowable CheckCallCastToDynamic( Environment env, Globals globals) 
		{
			return env.lookupVariable( ParserSymbols.HasCastToDynamic).apply( env.lookupVariable( ParserSymbols.Expr).crossCons( Compound.nil), null, globals);
		}
		
		
		// WFE DECLARATION
		public  Flowable MatchPercentParenArgs( Compound exp, Environment env, Globals globals) 
		{
			Frame starterFrame = PairFrame.nil;
			if ( ((exp != Compound.nil ) && ((exp.cdr == Compound.nil )))) 
			{
				return this.MatchPercentParenFunctor( exp.car, starterFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// WFE DECLARATION
		public  Flowable MatchPercentParenFunctor( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.PercentParen);
			if ( exp != null ) 
			{
				return this.BindParenExpr(( ( Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// SEMANTIC RULE 9
		public  Flowable BindParenExpr( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Exactly one operand, bound to Expr. For example, operands (A) give {Expr: A}, while
			// () or (A B) give the empty stream.
			if ( ((exp != Compound.nil ) && ((exp.cdr == Compound.nil )))) 
			{
				cframe = cframe.addBinding( new Binding( ParserSymbols.Expr, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		// SEMANTIC RULE 10
		public  Flowable CheckParenCastToDynamic( Environment env, Globals globals) 
		{
			// Uses the same lookup and call as CheckCallCastToDynamic and CheckExprCastToDynamic,
			// here on a frame built by BindParenExpr.
			return env.lookupVariable( ParserSymbols.HasCastToDynamic).apply( env.lookupVariable( ParserSymbols.Expr).crossCons( Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Continuation entry for flatmap. label picks the step, state holds the objects captured
		/// when the GenericInternalFunction was built, and arg is the current stream element.
		/// </summary>
		public override Flowable call( int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch( label)
			{
				case 4: 
					// InternalFunction.addjoinresult is a shared static slot. It is written and
					// then read straight away, holding env extended with the element's head frame.
					InternalFunction.addjoinresult = this.env.adjoin( (Frame) arg.getHead());
					result = this.ReturnExpr( InternalFunction.addjoinresult, (Globals) state[ 0]);
					break;
				case 3: 
					// state is {remaining args, env, globals} as captured in MatchUserTypeArgs,
					// and arg is a frame yielded by MatchUserTypeFunctor.
					result = this.MatchExprArg( ( Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
					break;
				case 2: 
					// state[0] is the frame being filtered by FilterByCastCheck; a FALSE check
					// value drops it from the stream.
					if ( arg != Globals.FALSE ) 
					{
						result = (Flowable) state[ 0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1: 
					InternalFunction.addjoinresult = this.env.adjoin( (Frame) arg.getHead());
					result = this.CheckCallCastToDynamic( InternalFunction.addjoinresult, (Globals) state[ 0]);
					break;
				case 0: 
					InternalFunction.addjoinresult = this.env.adjoin( (Frame) arg.getHead());
					result = this.CheckParenCastToDynamic( InternalFunction.addjoinresult, (Globals) state[ 0]);
					break;
			}
			return result;
		}
	}
}
