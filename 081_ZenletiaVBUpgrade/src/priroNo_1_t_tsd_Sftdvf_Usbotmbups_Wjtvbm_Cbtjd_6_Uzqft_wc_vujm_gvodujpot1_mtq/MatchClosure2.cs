/*
 * Matches argument lists against five patterns chosen by closureid, and turns matching calls into
 * new variable declarations or registers a given declaration. apply runs the matcher for its id,
 * which binds names such as SuggestedName, Params, RestParams, AddDeclLambda or Decl in a Frame.
 * It then adjoins that frame to the closure environment and runs the paired builder or adder. The
 * builders for ids 3 and 1 pass a fresh closure of id 4 or 2 through DeclLambdaArrow, and those
 * closures later add the declaration to CurrentSub or StatementsControl. Matches that can yield
 * several frames resume through call, which is keyed by GenericInternalFunction labels.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.Reports;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
	/// <summary>
	/// Serializable closure atom whose behavior is fixed by closureid; call and getcopy rely on the
	/// env held by the ClosureAtom base.
	/// </summary>
	[Serializable]
	public class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the pattern in apply: 3 is a top-level call, 4 a top-level declaration, 1 a
		/// pre-stats call, 2 a pre-stats declaration, and 0 a lambda call.
		/// </summary>
		public int closureid;
		/// <summary>
		/// Only cid and env are kept; globals is not stored, so each method receives it again as a
		/// parameter.
		/// </summary>
		public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Needs at least one element, which is bound to SuggestedName, and fails with the empty
		/// stream on an empty list. For example, (f a b) gives SuggestedName=f and Params=(a b).
		/// </summary>
		public				Flowable MatchTopLevelCall (Compound exp_33001, Environment env, Globals globals) {
            Frame t260_33003 = PairFrame.nil;
            if(exp_33001!=Compound.nil){
                t260_33003 = t260_33003.addBinding(new Binding(SymbolAtoms.SuggestedName,(Flowable)exp_33001.car));
                exp_33001 = exp_33001.cdr;
            }else{  return KStream.theEmptyStream;}
            return BindTopLevelParams(exp_33001, exp_33001, t260_33003, env, globals);
        }
		/// <summary>
		/// Binds Params to a segment covering every remaining element up to nil, with no
		/// per-element test, and returns the extended frame.
		/// </summary>
		public			Flowable BindTopLevelParams (Compound exp_33001, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, (Flowable)new SegmentAtom(exp_33001, (Compound) Compound.nil)));
        }
		
		/// <summary>
		/// Calls GetNewVarDecl with SuggestedName, then DeclLambdaArrow applied to a new id-4
		/// closure over this env, then the Params elements appended after them.
		/// </summary>
		public Flowable BuildTopLevelVarDecl (Environment env, Globals globals) {
		        return env.lookupVariable(SymbolAtoms.GetNewVarDecl).apply(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(env.lookupVariable(SymbolAtoms.DeclLambdaArrow).apply(new MatchClosure2(4, env, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Params).crossAppend((Flowable) Compound.nil))), null, globals); }
		
		/// <summary>
		/// Accepts exactly one element and binds it to Decl; an empty list or a longer list yields
		/// the empty stream.
		/// </summary>
		public				Flowable MatchTopLevelDecl (Compound exp_33007, Environment env, Globals globals) {
            Frame t262_33009 = PairFrame.nil;
            if(exp_33007!=Compound.nil && exp_33007.cdr == Compound.nil){
                t262_33009 = t262_33009.addBinding(new Binding(SymbolAtoms.Decl,(Flowable)exp_33007.car));
                return t262_33009;
            }else{  return KStream.theEmptyStream;}
        }
		
		/// <summary>
		/// Applies the AddTopLevelDecl operation, taken from CurrentSub, to the one-element list
		/// holding Decl.
		/// </summary>
		public Flowable AddTopLevelDeclaration (Environment env, Globals globals) {
		        return MUtils.the_sexecuting(SymbolAtoms.AddTopLevelDecl, env.lookupVariable(SymbolAtoms.CurrentSub)).apply(env.lookupVariable(SymbolAtoms.Decl).crossCons((Flowable) Compound.nil), null, globals); }
		
		/// <summary>
		/// Same head binding as MatchTopLevelCall, but the rest must pass the lambda-arrow scan in
		/// MatchPreStatsRest.
		/// </summary>
		public				Flowable MatchPreStatsCall (Compound exp_33010, Environment env, Globals globals) {
            Frame t263_33012 = PairFrame.nil;
            if(exp_33010!=Compound.nil){
                t263_33012 = t263_33012.addBinding(new Binding(SymbolAtoms.SuggestedName,(Flowable)exp_33010.car));
                exp_33010 = exp_33010.cdr;
            }else{  return KStream.theEmptyStream;}
            return MatchPreStatsRest(exp_33010, exp_33010, t263_33012, env, globals);
        }
		/// <summary>
		/// Scans the remaining elements and keeps them in RestParams only while none is a
		/// one-argument DeclLambdaArrow form. For example, (n a b) binds RestParams=(a b), while (n
		/// a (DeclLambdaArrow x)) fails.
		/// </summary>
		public			Flowable MatchPreStatsRest (Compound exp_33010, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable sub_33011 = null;
            Frame t264_33013 = cframe;
            SegmentAtom seg = new SegmentAtom(iseg,exp_33010);
            // The segment is bound before the loop, starting empty, and setEnd widens it after
            // each accepted element.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.RestParams, (Flowable)seg));
            while(exp_33010 != Compound.nil){
                // Each element is tested against t264, which is the frame without RestParams.
                if((sub_33011=RejectLambdaArrowParam(exp_33010.car, t264_33013, env, globals)) != KStream.theEmptyStream){
                    exp_33010=exp_33010.cdr;
                    if( sub_33011.isSingletonStream()){
                        t264_33013 = (Frame)sub_33011.getHead();
                    }else{
                        // If the test yields several frames, the scan resumes for each of them
                        // through call label 3, starting from the already advanced position.
                        return sub_33011.flatmap(new GenericInternalFunction(this, 3, exp_33010, iseg, env, globals));
                    }
                }else{
                    // A lambda-arrow element stops the scan with exp not nil, so EndPreStatsRest
                    // returns the empty stream.
                    return EndPreStatsRest(exp_33010, cframe, env, globals);
                }
                seg.setEnd(exp_33010);
            }
            return EndPreStatsRest(exp_33010, cframe, env, globals);
        }
		
		/// <summary>
		/// Inverts MatchLambdaArrowForm: it returns the frame when the form does not match and the
		/// empty stream when it does.
		/// </summary>
		public Flowable RejectLambdaArrowParam (Sexp exp, Frame cframe, Environment env, Globals globals) {
        		if((MatchLambdaArrowForm(exp, cframe, env, globals) != KStream.theEmptyStream)) { return KStream.theEmptyStream; }
        		return cframe; }
		
		/// <summary>
		/// Succeeds only if the whole list was consumed.
		/// </summary>
		public Flowable EndPreStatsRest (Compound exp, Frame cframe, Environment env, Globals globals) {
		        if(exp==Compound.nil){
		            return cframe;
		        }else
		            return KStream.theEmptyStream;}
		
		/// <summary>
		/// Proceeds only when WfeHelper accepts exp as a DeclLambdaArrow form, and then checks that
		/// form's arguments.
		/// </summary>
		public Flowable MatchLambdaArrowForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
		       	 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DeclLambdaArrow)) != null) { return MatchLambdaArrowArgs(((Compound)exp).cdr, cframe, env, globals); }
		       	 return KStream.theEmptyStream; }
		
		/// <summary>
		/// Requires exactly one argument and binds nothing.
		/// </summary>
		public Flowable MatchLambdaArrowArgs (Compound exp_33014, Frame cframe_33016, Environment env, Globals globals) {
            if(exp_33014 != Compound.nil && exp_33014.cdr == Compound.nil){
                return cframe_33016;
            }else{  return KStream.theEmptyStream;}
        }
		
		/// <summary>
		/// Same shape as BuildTopLevelVarDecl, but it uses a new id-2 closure and the RestParams
		/// segment.
		/// </summary>
		public Flowable BuildPreStatsVarDecl (Environment env, Globals globals) {
		        return env.lookupVariable(SymbolAtoms.GetNewVarDecl).apply(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(env.lookupVariable(SymbolAtoms.DeclLambdaArrow).apply(new MatchClosure2(2, env, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.RestParams).crossAppend((Flowable) Compound.nil))), null, globals); }
		
		public				Flowable MatchPreStatsDecl (Compound exp_33017, Environment env, Globals globals) {
            Frame t265_33019 = PairFrame.nil;
            if(exp_33017!=Compound.nil && exp_33017.cdr == Compound.nil){
                t265_33019 = t265_33019.addBinding(new Binding(SymbolAtoms.Decl,(Flowable)exp_33017.car));
                return t265_33019;
            }else{  return KStream.theEmptyStream;}
        }
		
		/// <summary>
		/// Applies the AddPreStats operation, taken from StatementsControl, to the one-element list
		/// holding Decl.
		/// </summary>
		public Flowable AddPreStatsDeclaration (Environment env, Globals globals) {
		        return MUtils.the_sexecuting(SymbolAtoms.AddPreStats, env.lookupVariable(SymbolAtoms.StatementsControl)).apply(env.lookupVariable(SymbolAtoms.Decl).crossCons((Flowable) Compound.nil), null, globals); }
		
		/// <summary>
		/// Needs a name followed by a one-argument DeclLambdaArrow form, whose argument becomes
		/// AddDeclLambda. For example, (g (DeclLambdaArrow body) x) binds SuggestedName=g and
		/// AddDeclLambda=body, and x goes on to the rest scan.
		/// </summary>
		public				Flowable MatchLambdaCall (Compound exp_33020, Environment env, Globals globals) {
            Frame t266_33022 = PairFrame.nil;
            if(exp_33020!=Compound.nil){
                t266_33022 = t266_33022.addBinding(new Binding(SymbolAtoms.SuggestedName,(Flowable)exp_33020.car));
                exp_33020 = exp_33020.cdr;
            }else{  return KStream.theEmptyStream;}
            if(exp_33020 != Compound.nil){
                // Each frame from the arrow match continues through call label 1 on the elements
                // after the arrow form.
                return MatchDeclLambdaArrowForm(exp_33020.car, t266_33022, env, globals).flatmap(new GenericInternalFunction(this, 1, exp_33020.cdr, env, globals));
            }else{  return KStream.theEmptyStream;}
        }
		public			Flowable MatchLambdaRest (Compound exp_33020, Frame cframe, Environment env, Globals globals) {
            return MatchLambdaRestSegment(exp_33020, exp_33020, cframe, env, globals);
        }
		/// <summary>
		/// Works like MatchPreStatsRest, but it rejects elements that AMHelper reports as VbType.
		/// Any such element makes the whole match fail, and several frames resume through label 0.
		/// </summary>
		public			Flowable MatchLambdaRestSegment (Compound exp_33020, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable sub_33021 = null;
            Frame t268_33023 = cframe;
            SegmentAtom seg = new SegmentAtom(iseg,exp_33020);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.RestParams, (Flowable)seg));
            while(exp_33020 != Compound.nil){
                if((sub_33021=RejectVbTypeParam(exp_33020.car, t268_33023, env, globals)) != KStream.theEmptyStream){
                    exp_33020=exp_33020.cdr;
                    if( sub_33021.isSingletonStream()){
                        t268_33023 = (Frame)sub_33021.getHead();
                    }else{
                        return sub_33021.flatmap(new GenericInternalFunction(this, 0, exp_33020, iseg, env, globals));
                    }
                }else{
                    return EndLambdaRest(exp_33020, cframe, env, globals);
                }
                seg.setEnd(exp_33020);
            }
            return EndLambdaRest(exp_33020, cframe, env, globals);
        }
		
		/// <summary>
		/// Inverts MatchVbTypeParam, so elements that are not VbType are accepted.
		/// </summary>
		public Flowable RejectVbTypeParam (Sexp exp, Frame cframe, Environment env, Globals globals) {
		        if((MatchVbTypeParam(exp, cframe, env, globals) != KStream.theEmptyStream)) { return KStream.theEmptyStream; }
		        return cframe; }
		public Flowable MatchVbTypeParam (Sexp exp, Frame cframe, Environment env, Globals globals) {
		        if(!AMHelper.isType(SymbolAtoms.VbType, exp, env, globals)) { return KStream.theEmptyStream; }
		        return cframe; }
		public Flowable EndLambdaRest (Compound exp, Frame cframe, Environment env, Globals globals) {
		        if(exp==Compound.nil){
		            return cframe;
		        }else
		            return KStream.theEmptyStream;}
		
		/// <summary>
		/// Unlike MatchLambdaArrowForm, the single argument is bound to AddDeclLambda.
		/// </summary>
		public Flowable MatchDeclLambdaArrowForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
		       	 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DeclLambdaArrow)) != null) { return MatchDeclLambdaArgs(((Compound)exp).cdr, cframe, env, globals); }
		       	 return KStream.theEmptyStream; }
		
		public Flowable MatchDeclLambdaArgs (Compound exp_33024, Frame cframe_33026, Environment env, Globals globals) {
            if(exp_33024 != Compound.nil && exp_33024.cdr == Compound.nil){
                cframe_33026 = cframe_33026.addBinding(new Binding(SymbolAtoms.AddDeclLambda, (Flowable)exp_33024.car));
                return cframe_33026;
            }else{  return KStream.theEmptyStream;}
        }
		
		/// <summary>
		/// Calls GetNewVarDecl with SuggestedName, DeclLambdaArrow applied to AddDeclLambda, the
		/// result of calling AmpersandVariant with no arguments, and then the RestParams elements.
		/// </summary>
		public Flowable BuildAmpersandVarDecl (Environment env, Globals globals) {
		    return env.lookupVariable(SymbolAtoms.GetNewVarDecl).apply(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(env.lookupVariable(SymbolAtoms.DeclLambdaArrow).apply(env.lookupVariable(SymbolAtoms.AddDeclLambda).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AmpersandVariant).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.RestParams).crossAppend((Flowable) Compound.nil)))), null, globals); }
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction; labels do not equal closure ids. Labels
		/// 5, 4 and 2 finish ids 3, 1 and 0, while 3, 1 and 0 resume scans. The state layout must
		/// match the constructor arguments used at each flatmap site.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
		    Flowable t = null;
		    switch (label)
		    {
		       // Labels 5, 4 and 2 adjoin the head of arg to this closure's env, store it in
		       // InternalFunction.addjoinresult and take globals from state[0].
		       case 5: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); t = BuildTopLevelVarDecl(InternalFunction.addjoinresult, (Globals) state[0]);
		               break;
		       case 4: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); t = BuildPreStatsVarDecl(InternalFunction.addjoinresult, (Globals) state[0]);
		               break;
		       case 3: t = MatchPreStatsRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
		               break;
		       case 2: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); t = BuildAmpersandVarDecl(InternalFunction.addjoinresult, (Globals) state[0]);
		               break;
		       case 1: t = MatchLambdaRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		               break;
		       case 0:t = MatchLambdaRestSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
		               break;
		    }
		    return t;
		}
		
		
		/// <summary>
		/// Keeps closureid and swaps only the environment; passing null globals is harmless because
		/// the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
		    return new MatchClosure2(closureid,env,null);
		}
		/// <summary>
		/// Runs the matcher for closureid. When exp is Callxoperator, every matching frame is
		/// mapped through call; otherwise only the first frame builds the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		    Flowable ret = null;
		    Flowable tmp = null;
		    switch(closureid)
		    {
		      case 4: 
            				{
				if ((tmp = MatchTopLevelDecl(args, env, globals)) != KStream.theEmptyStream) {
				ret = AddTopLevelDeclaration(env.adjoin((Frame) tmp.getHead()), globals); } 
				} break;

		      case 2: 
            				{
				if ((tmp = MatchPreStatsDecl(args, env, globals)) != KStream.theEmptyStream) {
				ret = AddPreStatsDeclaration(env.adjoin((Frame) tmp.getHead()), globals); } 
				} break;

		      case 3: 
				if((tmp=MatchTopLevelCall(args, env, globals))!=KStream.theEmptyStream){
				// A plain application uses just the head frame, while Callxoperator streams over
				// all frames via label 5.
				if(exp != SymbolAtoms.Callxoperator) {
				ret =BuildTopLevelVarDecl(env.adjoin((Frame) tmp.getHead()), globals); }
				else {
				ret = tmp.flatmap(new GenericInternalFunction(this, 5, globals)); }
				} break;

		      case 1: 
				if((tmp=MatchPreStatsCall(args, env, globals))!=KStream.theEmptyStream){
				if(exp != SymbolAtoms.Callxoperator) {
				ret =BuildPreStatsVarDecl(env.adjoin((Frame) tmp.getHead()), globals); }
				else {
				ret = tmp.flatmap(new GenericInternalFunction(this, 4, globals)); }
				} break;

		      case 0: 
				if((tmp=MatchLambdaCall(args, env, globals))!=KStream.theEmptyStream){
				if(exp != SymbolAtoms.Callxoperator) {
				ret =BuildAmpersandVarDecl(env.adjoin((Frame) tmp.getHead()), globals); }
				else {
				ret = tmp.flatmap(new GenericInternalFunction(this, 2, globals)); }
				} break;

		    }
		    
	        // On no match, Callxoperator gets the empty stream and a SymbolAtom exp is returned
	        // unchanged; any other exp throws OutOfTheLanguageException. For a closureid outside 0
	        // to 4, tmp stays null, so this is skipped and null is returned.
	        if(tmp == KStream.theEmptyStream) {
		    if (exp == SymbolAtoms.Callxoperator) return KStream.theEmptyStream; else
            if(exp is SymbolAtom) return exp;
            throw new OutOfTheLanguageException(exp);
		    }
            return ret;
		}
		
	
	}
}
