/*
 * Implements a four-clause relation, with the clause picked by closureid. apply runs the clause's
 * match method to build a binding frame from the argument list, then evaluates the clause body in
 * the environment extended with that frame. Each body calls closures looked up by symbol in the
 * environment. When exp is CallxOperatorAtom, a match is instead returned as a stream flatmapped
 * through GenericInternalFunction, which re-enters call with a label naming the body. Clause 0
 * maps clause 1 over the tail of the list.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
	[System.Serializable]
	public class AppendRelation : ClosureAtom
	{
		/// <summary>
		/// Clause 3 pattern: binds the whole argument list as a segment under StatementsAtom, so it
		/// has no failing case.
		/// </summary>
		public  Flowable EvaluateSegment(Compound exp,Environment env,Globals globals)
		{Frame cframe=PairFrame.nil;
		return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{ return cframe = cframe.addBinding(new Binding(VbStatementSymbols.StatementsAtom,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Clause 3 body: ResRewrite gets the StatementsAtom value as a one-element list, and its
		/// result, spliced by crossAppend, becomes SeqMarker's argument list.
		/// </summary>
		public  Flowable ComputeAppendResult (Environment env,Globals globals)
		{ return env.lookupVariable(VbStatementSymbols.SeqMarker)
								.apply(env.lookupVariable(VbStatementSymbols.ResRewrite)
											    .apply(env.lookupVariable(VbStatementSymbols.StatementsAtom)
														    .crossCons(Compound.nil), null, globals)
										             .crossAppend(Compound.nil), null,  globals);
 		}
		
		public  Flowable ApplyEmpty (Environment env,Globals globals)
		{ return env.lookupVariable(VbStatementSymbols.SeqMarker)
								.apply(Compound.nil, null, globals);
 		}
		
		/// <summary>
		/// Clause 0 pattern: for (a b c) it binds NumAtom to a and StringsAtom to the segment (b
		/// c); an empty list gives the empty stream.
		/// </summary>
		public  Flowable MatchHead(Compound exp,Environment env,Globals globals)
		{Frame cframe=PairFrame.nil;
		 if (exp != Compound.nil)
		{cframe = cframe.addBinding(new Binding(VbStatementSymbols.NumAtom,exp.car));
		exp=exp.cdr;}
		else return KStream.theEmptyStream;
		return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindRemainder(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{ return cframe = cframe.addBinding(new Binding(VbStatementSymbols.StringsAtom,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rebinds StringsAtom to MapSegmentAtom applied to a new clause 1 AppendRelation and the
		/// old segment; forceAllSolutions runs that stream fully before UpgradeTodoMarker receives
		/// NumAtom followed by the mapped values.
		/// </summary>
		public  Flowable CollectSolutions (Environment env,Globals globals)
		{ env.setVariable(VbStatementSymbols.StringsAtom,
								env.lookupVariable(VbStatementSymbols.MapSegmentAtom)
											.apply(new AppendRelation(1, env, globals)
														    .crossCons(env.lookupVariable(VbStatementSymbols.StringsAtom)
																	    .crossCons(Compound.nil)), null, globals)).forceAllSolutions();
		return env.lookupVariable(VbStatementSymbols.UpgradeTodoMarker)
								.apply(env.lookupVariable(VbStatementSymbols.NumAtom)
											    .crossCons(env.lookupVariable(VbStatementSymbols.StringsAtom)
														    .crossAppend(Compound.nil)), null,  globals);
 		}
		
		/// <summary>
		/// Clause 1 pattern: (x) binds SAtom to x, while () and (x y) give the empty stream.
		/// </summary>
		public  Flowable MatchSingle(Compound exp,Environment env,Globals globals)
		{Frame cframe=PairFrame.nil;
		 if (exp != Compound.nil && exp.cdr ==Compound.nil)
		{cframe = cframe.addBinding(new Binding(VbStatementSymbols.SAtom,exp.car));
		return cframe;}
		else return KStream.theEmptyStream;
		}
		
		public  Flowable ReturnSingle (Environment env,Globals globals)
		{ return env.lookupVariable(VbStatementSymbols.FormatAtom)
								.apply(((Sexp)Compound.nil)
											   .crossCons(((Sexp)KnownAtoms.FormatArgument)
														   .crossCons(env.lookupVariable(VbStatementSymbols.SAtom)
																	    .crossCons(Compound.nil))), null,  globals);
 		}
		
		/// <summary>
		/// Resumes a deferred body for each stream element: label 1 runs clause 3's body and label
		/// 0 runs clause 0's body, in env adjoined with the element's frame and with Globals taken
		/// from state[0]. Other labels return null.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg){ 
			Flowable res = null;
			switch (label){
			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				res =ComputeAppendResult(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				res =CollectSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}//End Switch.
			return res;
		}//END call.		
		
		public int closureid=0;
		public AppendRelation(int cid,Environment env,Globals globals):base(env){closureid=cid;}
		
		public override Flowable apply(Compound args,Flowable exp, Globals globals) {
			Flowable endresult=null;
			Flowable matchresult=null;
			bool cond=false;
			switch (closureid){
			case 1:
			matchresult = MatchSingle(args, env, globals);
			cond = matchresult != KStream.theEmptyStream;
			if (cond){
			endresult = ReturnSingle(env.adjoin((Frame) matchresult.getHead()), globals);
			}
			break;
			case 3:
			matchresult = EvaluateSegment(args, env, globals);
			cond = matchresult != KStream.theEmptyStream;
			if (cond)
			{cond = exp != VbStatementSymbols.CallxOperatorAtom;
			if (cond){
			endresult = ComputeAppendResult(env.adjoin((Frame) matchresult.getHead()), globals);
			}
			else { return matchresult.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));}
			}
			break;
			case 2:
			// Clause 2 matches only the empty list and adjoins the empty frame.
			cond = args != Compound.nil;
			if (!cond){
			matchresult = PairFrame.nil;
			endresult = ApplyEmpty(env.adjoin((Frame) matchresult.getHead()), globals);
			}
			else { matchresult = KStream.theEmptyStream;}
			break;
			case 0:
			matchresult = MatchHead(args, env, globals);
			cond = matchresult != KStream.theEmptyStream;
			if (cond)
			{cond = exp != VbStatementSymbols.CallxOperatorAtom;
			if (cond){
			endresult = CollectSolutions(env.adjoin((Frame) matchresult.getHead()), globals);
			}
			else { return matchresult.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));}
			}
			break;
			}//End switch-closureid.
			// No match: CallxOperatorAtom yields the empty stream, a SymbolAtom exp is returned as
			// is, and anything else throws OutOfTheLanguageException.
			cond = matchresult != KStream.theEmptyStream;
			if (!cond)
			{cond = exp == VbStatementSymbols.CallxOperatorAtom;
			if (cond){
			 endresult = KStream.theEmptyStream;}
			else { cond = exp is SymbolAtom;
			if (cond){
			 endresult =  exp;}
			else {throw new OutOfTheLanguageException(exp);}
			}//End Else-If.
			}//End If.
			return endresult;
		}//END apply.
		
		/// <summary>
		/// Copies keep the clause; globals is passed as null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){return new AppendRelation(closureid,env,null);}
		
	}//END CLASS.
}//END NameSpace.
