using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using sys = System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	 // Holds when the type of a reference is one of the data control types
	[sys.Serializable]
	public class VbDataControlProperty : Property
	{
		/// <summary>
		/// Keeps the match results for which the guard of the property holds
		/// </summary>
		public Flowable FilterByGuard ( Flowable matchresult, Environment env, Globals globals){
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			
			Flowable localresult =null;
			// The guard runs in the environment extended by the frame from CheckType, because
			// IsDataControlReference reads the Ref binding from it; the cast assumes the match
			// result is a single frame.
			localresult = EvaluateGuard(env.adjoin((Frame)matchresult),globals);
			// An empty guard stream rejects the match outright.
			if(localresult == KStream.theEmptyStream) localresult = KStream.theEmptyStream;
			else if (localresult.isSingletonStream())if (localresult != Globals.FALSE) localresult = matchresult ;else localresult = KStream.theEmptyStream;
			else localresult = localresult.flatmap(new GenericInternalFunction(this,3, matchresult));
			
			return localresult;
		}
		
		/// <summary>
		/// Evaluates the guard of the property
		/// </summary>
		public Flowable EvaluateGuard(Environment env,Globals globals){
			return IsDataControlReference( env, globals);
		}
		
		/// <summary>
		/// Binds the expression when it is a VB6 reference
		/// </summary>
		public Flowable CheckType (Sexp exp, Frame cframe,Environment env,Globals globals){
			
			// Only VB6 references get past this point; anything else yields the empty stream, so
			// FilterByGuard returns empty without evaluating the guard.
			if(AMHelper.isType(Symbols.Vb6Ref, exp, env, globals))cframe = cframe.addBinding(new Binding(Symbols.Ref,exp));
			else return KStream.theEmptyStream;
			
			   return cframe;}
		
		/// <summary>
		/// Holds when the complete name of the type of the bound reference is a data control name
		/// </summary>
		public Flowable IsDataControlReference (Environment env,Globals globals){
			// The reference bound by CheckType is looked up, its type taken from the symbol table,
			// and the complete name of that type taken from the head of the result; this order is
			// required because the name is derived from the type.
			Sexp rule_expr=MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.GetType,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead();
			Flowable loop_result =null;
			Frame acum = PairFrame.nil;
			// Only emptiness of the match stream is tested, so a name that equals several
			// candidates still yields a single TRUE.
			if ((loop_result=this.MatchDataControlName(rule_expr,acum,env, globals))!=KStream.theEmptyStream)
					{			  return Globals.TRUE;
			}
			loop_result=PairFrame.nil;
			 return Globals.FALSE;
			 
		}
		
		/// <summary>
		/// Matches the name against each of the data control names
		/// </summary>
		public Flowable MatchDataControlName (Sexp exp, Frame cframe, Environment env, Globals globals){
			Flowable loop_result =null;
			loop_result=this.MatchAdodcTypeName(exp,cframe,env, globals);
			// The first candidate is tried now and the rest are deferred through label 2, so a
			// single comparison that succeeds is enough to make the stream non-empty.
			return loop_result.interleave(new GenericPromise(this,2,exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Matches the VB Data namespace
		/// </summary>
		public Flowable MatchVbDataNamespace (Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(UpgradeSymbols.VbDataNamespace))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		/// <summary>
		/// Matches the ADO Data Control type name
		/// </summary>
		public Flowable MatchAdodcTypeNameAgain (Sexp exp, Frame cframe, Environment env, Globals globals){
			// This compares against the same name as MatchAdodcTypeName, so the ADO Data Control
			// name can produce two matching frames in the stream.
			if(!exp.equalp(UpgradeSymbols.AdodcTypeName))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		/// <summary>
		/// Matches the remote data control ProgId
		/// </summary>
		public Flowable MatchMsrdcProgId (Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(UpgradeSymbols.MsrdcProgId))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		/// <summary>
		/// Matches the ADO Data Control type name
		/// </summary>
		public Flowable MatchAdodcTypeName (Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(UpgradeSymbols.AdodcTypeName))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		public override Flowable call(int label, object []state, Sexp arg)
		{
			Flowable loop_result=null;
			// The label values are the continuations created below: 3 filters guard results, 2 to
			// 0 walk the remaining data control names in order MSRDC ProgId, ADO Data Control type
			// name, VB Data namespace; 0 ends the chain with no further promise.
			switch(label){
				// A guard value other than FALSE keeps the original match frame held in state;
				// FALSE drops it.
				case 3: if(arg!=Globals.FALSE)
							loop_result=(Flowable)state[0];
						else	return KStream.theEmptyStream;
						break;
				case 2:	loop_result=this.MatchMsrdcProgId((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,state[0], state[1], state[2], state[3]));;break;
				case 1:	loop_result=this.MatchAdodcTypeNameAgain((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,state[0], state[1], state[2], state[3]));;break;
				case 0:	loop_result=this.MatchVbDataNamespace((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);; break;
			}
			return loop_result;
			
		}
		/// <summary>
		/// Registers the property in the environment under its type
		/// </summary>
		public VbDataControlProperty(Environment e,Globals g){
			// The property is defined in the environment under its own type symbol, so rules can
			// refer to it by that name as soon as it is constructed.
			env=e; globals=g; type=Symbols.VbDataControlRef; env.defineVariable(Symbols.VbDataControlRef,this);
			
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable loop_result =	null;
			 Frame cframe = PairFrame.nil;
			// The type check runs before the guard because the guard needs the Ref binding that
			// the check adds.
			loop_result=FilterByGuard(this.CheckType(exp,cframe,env, globals),env,globals);
			
			return loop_result;
			
			
		}
	}
	
	// Holds when the type of a reference is one of the recordset types
	[sys.Serializable]
	public class VbRecordsetProperty : Property
	{
		/// <summary>
		/// Keeps the match results for which the guard of the property holds
		/// </summary>
		public Flowable FilterByGuard ( Flowable matchresult, Environment env, Globals globals){
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			
			Flowable localresult =null;
			// The frame from CheckType is adjoined so that IsRecordsetReference can find the Ref
			// binding.
			localresult = EvaluateGuard(env.adjoin((Frame)matchresult),globals);
			if(localresult == KStream.theEmptyStream) localresult = KStream.theEmptyStream;
			else if (localresult.isSingletonStream())if (localresult != Globals.FALSE) localresult = matchresult ;else localresult = KStream.theEmptyStream;
			else localresult = localresult.flatmap(new GenericInternalFunction(this,5, matchresult));
			
			return localresult;
		}
		
		/// <summary>
		/// Evaluates the guard of the property
		/// </summary>
		public Flowable EvaluateGuard(Environment env,Globals globals){
			return IsRecordsetReference( env, globals);
		}
		
		/// <summary>
		/// Binds the expression when it is a VB6 reference
		/// </summary>
		public Flowable CheckType (Sexp exp, Frame cframe,Environment env,Globals globals){
			
			// Non-references yield the empty stream, and the guard is then never evaluated.
			if(AMHelper.isType(Symbols.Vb6Ref, exp, env, globals))cframe = cframe.addBinding(new Binding(Symbols.Ref,exp));
			else return KStream.theEmptyStream;
			
			   return cframe;}
		
		/// <summary>
		/// Holds when the complete name of the type of the bound reference is a recordset name
		/// </summary>
		public Flowable IsRecordsetReference (Environment env,Globals globals){
			// Same chain as for data controls: bound reference, then its type, then the complete
			// name of that type.
			Sexp rule_expr=MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.GetType,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead();
			Flowable loop_result =null;
			Frame acum = PairFrame.nil;
			// Only emptiness is tested; the frames of the match are dropped and the guard answers
			// just TRUE or FALSE.
			if ((loop_result=this.MatchRecordsetName(rule_expr,acum,env, globals))!=KStream.theEmptyStream)
					{			  return Globals.TRUE;
			}
			loop_result=PairFrame.nil;
			 return Globals.FALSE;
			 
		}
		
		/// <summary>
		/// Matches the name against each of the recordset names
		/// </summary>
		public Flowable MatchRecordsetName (Sexp exp, Frame cframe, Environment env, Globals globals){
			Flowable loop_result =null;
			loop_result=this.MatchAdodbRecordSetName(exp,cframe,env, globals);
			// The ADODB name is tried now and the other five are deferred through label 4; any
			// single equal name makes the stream non-empty.
			return loop_result.interleave(new GenericPromise(this,4,exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Matches the RDO resultset type name
		/// </summary>
		public Flowable MatchRdoResultsetTypeName (Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(UpgradeSymbols.RdoResultsetTypeName))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		/// <summary>
		/// Matches the RDO resultset name
		/// </summary>
		public Flowable MatchRdoResultsetName (Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(UpgradeSymbols.RdoResultsetName))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		/// <summary>
		/// Matches the DAO recordset name
		/// </summary>
		public Flowable MatchDaoRecordSetName (Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(UpgradeSymbols.DaoRecordSetName))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		/// <summary>
		/// Matches the ADO Data Control recordset name
		/// </summary>
		public Flowable MatchAdodcRecordsetName (Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(UpgradeSymbols.AdodcRecordsetName))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		/// <summary>
		/// Matches the ADOR recordset name
		/// </summary>
		public Flowable MatchAdorRecordSetName (Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(UpgradeSymbols.AdorRecordSetName))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		/// <summary>
		/// Matches the ADODB recordset name
		/// </summary>
		public Flowable MatchAdodbRecordSetName (Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(UpgradeSymbols.AdodbRecordSetName))return KStream.theEmptyStream;
			
			 return cframe;
			
		}
		public override Flowable call(int label, object []state, Sexp arg)
		{
			Flowable loop_result=null;
			// Labels 5 filters guard results; 4 down to 0 walk the remaining recordset names in
			// order ADOR, ADO Data Control, DAO, RDO resultset, RDO resultset type name, and 0
			// ends the chain with no further promise.
			switch(label){
				// A guard value other than FALSE keeps the original match frame held in state;
				// FALSE drops it.
				case 5: if(arg!=Globals.FALSE)
							loop_result=(Flowable)state[0];
						else	return KStream.theEmptyStream;
						break;
				case 4:	loop_result=this.MatchAdorRecordSetName((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,3,state[0], state[1], state[2], state[3]));;break;
				case 3:	loop_result=this.MatchAdodcRecordsetName((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,state[0], state[1], state[2], state[3]));;break;
				case 2:	loop_result=this.MatchDaoRecordSetName((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,state[0], state[1], state[2], state[3]));;break;
				case 1:	loop_result=this.MatchRdoResultsetName((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,state[0], state[1], state[2], state[3]));;break;
				case 0:	loop_result=this.MatchRdoResultsetTypeName((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);; break;
			}
			return loop_result;
			
		}
		/// <summary>
		/// Registers the property in the environment under its type
		/// </summary>
		public VbRecordsetProperty(Environment e,Globals g){
			// The property is defined under its type symbol at construction time.
			env=e; globals=g; type=Symbols.VbRecordsetRef; env.defineVariable(Symbols.VbRecordsetRef,this);
			
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable loop_result =	null;
			 Frame cframe = PairFrame.nil;
			// The type check comes first because it supplies the Ref binding the guard reads.
			loop_result=FilterByGuard(this.CheckType(exp,cframe,env, globals),env,globals);
			
			return loop_result;
			
			
		}
	}
}
