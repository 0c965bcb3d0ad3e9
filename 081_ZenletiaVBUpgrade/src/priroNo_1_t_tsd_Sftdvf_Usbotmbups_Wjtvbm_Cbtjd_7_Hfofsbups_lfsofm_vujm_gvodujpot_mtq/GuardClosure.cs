/*
 * Matches a one-element argument list whose element is a two-operand form headed by the dot
 * symbol. It binds the two operands and the whole form into a fresh frame, then checks the type of
 * the bound form. In apply, EvaluateFirst builds a stream of frames through MatchFunctorArgs,
 * BindTwoArguments and, via call label 0, BindExpression. Each frame is adjoined to the closure
 * environment and checked by CheckTruth, directly or through call label 1 when the caller passes
 * the call operator. Input that does not match returns the symbol, an empty stream or an
 * exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq
{
	[ Serializable ]
	public class GuardClosure:ClosureAtom
	{
		/// <summary>
		/// Only a list with exactly one element is matched, starting from the empty pair frame; an
		/// empty or longer list yields the empty stream.
		/// </summary>
		public Flowable EvaluateFirst( Compound exp, Environment env,Globals globals )
		{
			Frame nenv = PairFrame.nil;
			if( (exp != Compound.nil)&&(exp.cdr  == Compound.nil) )
				return EvaluateThen(exp.car,nenv,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// MatchFunctorArgs returns a frame or the empty stream; flatmap passes each frame to call
		/// with label 0, whose state array keeps exp, env and globals in the order that case
		/// unpacks them.
		/// </summary>
		public Flowable EvaluateThen( Sexp exp, Frame cframe, Environment env,Globals globals )
		{
			Flowable reval = null;
			reval = MatchFunctorArgs(exp,cframe,env,globals);
			return (reval).flatmap(new GenericInternalFunction(this,(int)0,new object[]{exp, env, globals}));
		}

		/// <summary>
		/// The dot variable is bound to the whole matched form so EvaluateCondition can look it up
		/// later.
		/// </summary>
		public Flowable BindExpression( Sexp exp, Frame cframe, Environment env,Globals globals )
		{
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.TheDot,exp));
			return cframe;
		}

		public Flowable MatchFunctorArgs( Sexp exp, Frame cframe, Environment env,Globals globals )
		{
			// The helper returns null when exp is not headed by the dot symbol; otherwise the
			// operands in the cdr are bound.
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotSymbol)) != null )
				return BindTwoArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindTwoArguments( Compound exp, Frame cframe, Environment env,Globals globals )
		{
			 // For an operand list (a b), X is bound to a and Y to b; a list of any other length
			 // gives the empty stream.
			 if( exp.Length() == 2 ){
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.YSymbol,exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}

		public Flowable CheckTruth(Environment env, Globals globals)
		{
			// When the type check yields FALSE, the value of VbExprWithGenericVar is applied to a
			// one-element list holding X, and its result is returned instead of TRUE.
			return ( EvaluateCondition(env, globals).getHead() == Globals.FALSE )
					?( env.lookupVariable(WellKnownSymbols.VbExprWithGenericVar).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Compound.nil),null,globals) )
					:Globals.TRUE;
		}

		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			// The type of the bound dot form is found through the symbol table, GetInnerType is
			// applied to that type, and only the first result is kept.
			Sexp filterresult = ( env.lookupVariable(WellKnownSymbols.GetInnerType).apply(MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableVar)).apply(env.lookupVariable(WellKnownSymbols.TheDot).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals) ).getHead();
			
			Flowable search_result = null;
			Frame cframe = PairFrame.nil;
			
			
			// A non-empty result from CheckType, which is the frame itself, counts as a match.
			if((( search_result = CheckType(filterresult, PairFrame.nil, env, globals) ))!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			
			search_result = PairFrame.nil;
			return Globals.FALSE;
		}

		public Flowable CheckType( Sexp expr, Frame cframe, Environment env,Globals globals )
		{
			// The given frame is returned only when expr is the Vb6IntrinsicGenericType according
			// to AMHelper.isType.
			if( !( AMHelper.isType( WellKnownSymbols.Vb6IntrinsicGenericType, expr, env, globals)) ){
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public int closureid = 0;
		
		
		public GuardClosure(int cid, Environment env, Globals globals) : base(env)
		{ closureid = cid;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable reval = null;
			// Label 0 is the continuation set up in EvaluateThen. Label 1, set up in apply,
			// receives a stream whose head is a frame and adjoins it to the closure environment,
			// which is also stored in the shared static InternalFunction.addjoinresult.
			switch ( label )
			{
				
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					reval = CheckTruth(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					reval = BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				
			}
			return reval;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retVal = null;
			Flowable virtualActualArgs = null;
			
			int count = this.closureid;
			
			// Only closure id 0 runs the matching path; for other ids virtualActualArgs stays null
			// and null is returned.
			if (count==0){
				virtualActualArgs = EvaluateFirst(args, env, globals);
				if (virtualActualArgs!=KStream.theEmptyStream){
					// Without the call operator only the first matched frame is checked; with it,
					// every frame in the stream is checked through label 1.
					if (exp!=WellKnownSymbols.CallXOperator){
						retVal = CheckTruth(env.adjoin((Frame)virtualActualArgs.getHead()),  globals);
					}
					else{
						retVal  = virtualActualArgs.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
					}
				}
			}
			
			// On no match, the call operator yields the empty stream, a symbol expression is
			// returned unchanged, and anything else throws OutOfTheLanguageException.
			if ( virtualActualArgs==KStream.theEmptyStream){
				if (exp == WellKnownSymbols.CallXOperator)
					retVal =KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retVal =exp;
				else throw new OutOfTheLanguageException(exp);
			}
			
			return retVal;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the closure id but uses the new environment; the constructor does not
			// store globals.
			return new GuardClosure(closureid,env,null);
		}
	}
}
