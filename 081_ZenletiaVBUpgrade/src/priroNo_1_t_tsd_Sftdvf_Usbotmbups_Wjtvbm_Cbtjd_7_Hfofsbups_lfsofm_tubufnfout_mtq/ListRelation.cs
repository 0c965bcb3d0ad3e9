/*
 * Implements a four-clause relation chosen by closureid: apply matches the argument list into a
 * binding frame and evaluates the clause body in the environment adjoined with that frame. Clauses
 * 1 to 3 bind the whole list as one segment and have no failing case, while clause 0 matches only
 * a single KnownAtoms.EmptyString. Clauses 1 to 3 run the segment through ResRewrite or
 * StringAppendAtom and pass the result to a marker closure looked up by symbol. Under
 * CallxOperatorAtom, clauses 1 to 3 defer their body through a flatmap that re-enters call.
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
	public class ListRelation : ClosureAtom
	{
		public  Flowable StartRelation(Compound exp,Environment env,Globals globals)
		{Frame cframe=PairFrame.nil;
		return BindRelationSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindRelationSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{ return cframe = cframe.addBinding(new Binding(VbStatementSymbols.StringsAtom,new SegmentAtom(exp, Compound.nil)));
		}
		
		public  Flowable ComposeRelation (Environment env,Globals globals)
		{ return env.lookupVariable(VbStatementSymbols.TodoMarker)
								.apply(env.lookupVariable(VbStatementSymbols.StringAppendAtom)
											    .apply(env.lookupVariable(VbStatementSymbols.StringsAtom)
														    .crossAppend(Compound.nil), null, globals)
										             .crossCons(Compound.nil), null,  globals);
 		}
		
		/// <summary>
		/// Clause 2 pattern: binds the whole list under CommentsAtom, exactly as clause 1 does;
		/// only the bodies differ.
		/// </summary>
		public  Flowable StartPair(Compound exp,Environment env,Globals globals)
		{Frame cframe=PairFrame.nil;
		return BindPairSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindPairSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{ return cframe = cframe.addBinding(new Binding(VbStatementSymbols.CommentsAtom,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Clause 2 body: ResRewrite receives the CommentsAtom value as its single argument, and
		/// its result, spliced by crossAppend, is the argument list for MinusSlashMarker.
		/// </summary>
		public  Flowable ComposePair (Environment env,Globals globals)
		{ return env.lookupVariable(VbStatementSymbols.MinusSlashMarker)
								.apply(env.lookupVariable(VbStatementSymbols.ResRewrite)
											    .apply(env.lookupVariable(VbStatementSymbols.CommentsAtom)
														    .crossCons(Compound.nil), null, globals)
										             .crossAppend(Compound.nil), null,  globals);
 		}
		
		public  Flowable StartSingle(Compound exp,Environment env,Globals globals)
		{Frame cframe=PairFrame.nil;
		return BindSingleSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindSingleSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{ return cframe = cframe.addBinding(new Binding(VbStatementSymbols.CommentsAtom,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Clause 1 body: the same ResRewrite step as clause 2, but the result goes to
		/// BlockCommentMarker.
		/// </summary>
		public  Flowable ApplyLookup (Environment env,Globals globals)
		{ return env.lookupVariable(VbStatementSymbols.BlockCommentMarker)
								.apply(env.lookupVariable(VbStatementSymbols.ResRewrite)
											    .apply(env.lookupVariable(VbStatementSymbols.CommentsAtom)
														    .crossCons(Compound.nil), null, globals)
										             .crossAppend(Compound.nil), null,  globals);
 		}
		
		/// <summary>
		/// Clause 0 pattern: succeeds with an empty frame only for a one-element list whose element
		/// is equalp to KnownAtoms.EmptyString; () or a two-element list fail.
		/// </summary>
		public  Flowable CheckConstant(Compound exp,Environment env,Globals globals)
		{Frame cframe=PairFrame.nil;
		 if (exp != Compound.nil && exp.cdr ==Compound.nil && exp.car.equalp(KnownAtoms.EmptyString))
		 return cframe; else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Calls LineCommentMarker with the list (EmptyString), built on first use and cached in
		/// the static KnownAtoms.ReservedCompound12 so later calls reuse it.
		/// </summary>
		public  Flowable ReturnConstant (Environment env,Globals globals)
		{Flowable a=env.lookupVariable(VbStatementSymbols.LineCommentMarker);
		 Compound z;
		 if (KnownAtoms.ReservedCompound12 != null) z=KnownAtoms.ReservedCompound12; else 
		 {z= new Compound(KnownAtoms.EmptyString,Compound.nil);
		 KnownAtoms.ReservedCompound12 = z;}
		return a.apply(z, null,  globals);
 		}
		
		/// <summary>
		/// Runs a deferred body for each stream element: label 2 is clause 3's body, 1 is clause
		/// 2's and 0 is clause 1's, in env adjoined with the element's frame and with Globals from
		/// state[0]. Other labels return null.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg){ 
			Flowable res = null;
			switch (label){
			case 2:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				res =ComposeRelation(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				res =ComposePair(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				res =ApplyLookup(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}//End Switch.
			return res;
		}//END call.		
		
		public int closureid=0;
		public ListRelation(int cid,Environment env,Globals globals):base(env){closureid=cid;}
		
		public override Flowable apply(Compound args,Flowable exp, Globals globals) {
			Flowable endresult=null;
			Flowable matchresult=null;
			bool cond=false;
			switch (closureid){
			case 3:
			matchresult = StartRelation(args, env, globals);
			cond = matchresult != KStream.theEmptyStream;
			if (cond)
			{cond = exp != VbStatementSymbols.CallxOperatorAtom;
			if (cond){
			endresult = ComposeRelation(env.adjoin((Frame) matchresult.getHead()), globals);
			}
			else { return matchresult.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));}
			}
			break;
			case 2:
			matchresult = StartPair(args, env, globals);
			cond = matchresult != KStream.theEmptyStream;
			if (cond)
			{cond = exp != VbStatementSymbols.CallxOperatorAtom;
			if (cond){
			endresult = ComposePair(env.adjoin((Frame) matchresult.getHead()), globals);
			}
			else { return matchresult.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));}
			}
			break;
			case 1:
			matchresult = StartSingle(args, env, globals);
			cond = matchresult != KStream.theEmptyStream;
			if (cond)
			{cond = exp != VbStatementSymbols.CallxOperatorAtom;
			if (cond){
			endresult = ApplyLookup(env.adjoin((Frame) matchresult.getHead()), globals);
			}
			else { return matchresult.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));}
			}
			break;
			case 0:
			// Clause 0 has no deferred branch: even under CallxOperatorAtom, a match evaluates
			// ReturnConstant directly.
			matchresult = CheckConstant(args, env, globals);
			cond = matchresult != KStream.theEmptyStream;
			if (cond){
			endresult = ReturnConstant(env.adjoin((Frame) matchresult.getHead()), globals);
			}
			break;
			}//End switch-closureid.
			// No match: CallxOperatorAtom gives the empty stream, a SymbolAtom exp is returned
			// unchanged, and anything else throws OutOfTheLanguageException.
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
		/// Copies keep closureid; globals is null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){return new ListRelation(closureid,env,null);}
		
	}//END CLASS.
}//END NameSpace.
