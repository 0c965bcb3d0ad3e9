/*
 * Implements several closures in one class; closureid picks which one runs. apply checks the
 * argument list against a fixed shape and builds a fresh Frame of bindings, or gets
 * KStream.theEmptyStream when the shape does not fit. On a match, a body method runs in the
 * closure's environment adjoined with that frame and calls other closures looked up by symbol.
 * When exp is CallXOperator, ids 3 and 0 flatmap the match result through a
 * GenericInternalFunction, which calls back into call with label 1 or 0. Closure 0 creates a
 * closure 1 over its own adjoined environment, so closure 1 reads ExprSymbol from there.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
#region CLOSURE_NONAMED_LAMBDA1 
#region NESTED_CLASSES 
[Serializable()]
	public class JoinClosure : ClosureAtom {
		/// <summary>
		/// Selects the shape check and body that apply uses. Ids 0 to 3 are handled; any other id
		/// matches no case, so processedargs stays null and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals again on each use.
		/// </summary>
		public JoinClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
			Flowable processedargs = null;
			switch(closureid) { 
				case 1: 
					processedargs = BindSingleHead(args, env, globals);
					// On a match, the head of the result is cast to Frame and adjoined onto env,
					// so the body sees the new bindings over the captured environment.
					if(processedargs != KStream.theEmptyStream) {
						result = ApplyConsHead(env.adjoin((Frame)processedargs.getHead()),globals);
					}			
                    break;
				case 3: 
					processedargs = PrepareSegmentFrame(args, env, globals);
					if(processedargs != KStream.theEmptyStream) {
                        // Under CallXOperator the match result is flatmapped with label 1, which
                        // reaches ApplyCrossCons through call. The globals travel in the state
                        // array.
                        if(exp != VbSymbolAtoms.CallXOperator) 
							result = ApplyCrossCons(env.adjoin((Frame)processedargs.getHead()),globals);
						else
                            result = processedargs.flatmap(
                                new GenericInternalFunction(
                                    this,1,new object[] {globals})) ; 
    				}				
                    break;
				case 2: 
					processedargs = BindSingleElement(args, env, globals);
					if(processedargs != KStream.theEmptyStream) {
						result = ApplyNullary(env.adjoin((Frame)processedargs.getHead()),globals);
					}			
                    break;
				case 0: 
					processedargs = PrepareThreeElementFrame(args, env, globals);
					if(processedargs != KStream.theEmptyStream) {
                        if(exp != VbSymbolAtoms.CallXOperator) 
							result = BuildJoinCall(env.adjoin((Frame)processedargs.getHead()),globals);
						else
                            result = processedargs.flatmap(
                                new GenericInternalFunction(
                                    this,0,new object[] {globals})) ; 
    				}				
                    break;
			}
			// No match: outside CallXOperator, a symbol expression is returned unchanged and any
			// other expression raises OutOfTheLanguageException. Under CallXOperator the empty
			// stream is returned.
			if(processedargs == KStream.theEmptyStream) {
				if(exp != VbSymbolAtoms.CallXOperator) {
                    if(exp is SymbolAtom) {
                        result =  exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
				}
				else {
                    result = KStream.theEmptyStream;
				}
			}
			return result;
		}

		/// <summary>
		/// Copies only the id onto the given environment; passing null for globals is harmless
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { return new JoinClosure(closureid, env, null) ; } 

#endregion 


#region CLOSURE_BODIES


/// <summary>
/// Binds RestConds to a segment of whatever follows the first three elements, which may be nil and
/// then gives an empty segment. The iseg argument is not read.
/// </summary>
public Flowable AddTailSegmentBinding (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
	return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestConds,new SegmentAtom(exp,(Compound)Compound.nil)))
	;

}

/// <summary>
/// Accepts exactly one argument; nil, or a list with a second element, gives the empty stream. For
/// (a) the frame binds XSymbol to a.
/// </summary>
public Flowable BindSingleHead (Compound exp,Environment env,Globals globals){
	Frame frame = (Frame)PairFrame.nil;
	if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
		 frame = frame.addBinding(new Binding(VbSymbolAtoms.XSymbol, exp.car));
		 return frame;
	}
	else {
         return KStream.theEmptyStream;
    }

}

/// <summary>
/// Needs at least three elements. For (e a b c d) it binds ExprSymbol=e, Cond1=a, Cond2=b and
/// RestConds to the segment (c d). For (e a) the third check fails and it returns the empty stream.
/// </summary>
public Flowable PrepareThreeElementFrame (Compound exp,Environment env,Globals globals) {
    Frame frame = (Frame)PairFrame.nil;
    bool isCompound = (exp != Compound.nil);
    if(isCompound) { 
        frame = frame.addBinding(new Binding(VbSymbolAtoms.ExprSymbol, exp.car)) ;
        exp = exp.cdr;
    }
    else { 
         return KStream.theEmptyStream;
    }
    isCompound = (exp != Compound.nil);
    if(isCompound) { 
        frame = frame.addBinding(new Binding(VbSymbolAtoms.Cond1, exp.car)) ;
        exp = exp.cdr;
    }
    else { 
         return KStream.theEmptyStream;
    }
    isCompound = (exp != Compound.nil);
    if(isCompound) { 
        frame = frame.addBinding(new Binding(VbSymbolAtoms.Cond2, exp.car)) ;
        exp = exp.cdr;
    }
    else { 
         return KStream.theEmptyStream;
    }
    return AddTailSegmentBinding(exp,exp,frame,env,globals);
}

/// <summary>
/// Calls the value bound to SegmentSymbol with no arguments; the frame's ExprSymbol binding reaches
/// it only through env.
/// </summary>
public Flowable ApplyNullary (Environment env,Globals globals){
	return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply((Compound)Compound.nil, null, globals)
	;

}

/// <summary>
/// ExprSymbol comes from the environment captured when BuildJoinCall created this closure. So
/// SwitchConditionsToIfCondition receives the outer expression and the single condition X.
/// </summary>
public Flowable ApplyConsHead (Environment env,Globals globals){
	return env.lookupVariable(VbSymbolAtoms.SwitchConditionsToIfCondition).apply(
	env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(
	env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(
	(Compound)Compound.nil)), null, globals)
	;

}

/// <summary>
/// Same one-argument shape as BindSingleHead, but binds the element to ExprSymbol.
/// </summary>
public Flowable BindSingleElement (Compound exp,Environment env,Globals globals){
	Frame frame = (Frame)PairFrame.nil;
	if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
		 frame = frame.addBinding(new Binding(VbSymbolAtoms.ExprSymbol, exp.car));
		 return frame;
	}
	else {
         return KStream.theEmptyStream;
    }

}

/// <summary>
/// Calls SegmentSymbol's value on (Cond1 Cond2 ...RestConds), with crossAppend splicing the rest in
/// place. MapSegment is then applied to a new closure 1 and that result, and its result becomes the
/// whole argument list of OrOperator. For (e a b) the inner list is (a b).
/// </summary>
public Flowable BuildJoinCall (Environment env,Globals globals){
	return env.lookupVariable(VbSymbolAtoms.OrOperator).apply(
	env.lookupVariable(VbSymbolAtoms.MapSegment).apply(
	new JoinClosure(1, env, globals).crossCons(
	env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
	env.lookupVariable(VbSymbolAtoms.Cond1).crossCons(
	env.lookupVariable(VbSymbolAtoms.Cond2).crossCons(
	env.lookupVariable(VbSymbolAtoms.RestConds).crossAppend(
	(Compound)Compound.nil))), null, globals).crossCons(
	(Compound)Compound.nil)), null, globals).crossAppend(
	(Compound)Compound.nil), null, globals)
	;

}

/// <summary>
/// Passes ExprSymbol followed by the spliced RestCases elements to ConvertCasesToElseif.
/// </summary>
public Flowable ApplyCrossCons (Environment env,Globals globals){
	return env.lookupVariable(VbSymbolAtoms.ConvertCasesToElseif).apply(
	env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(
	env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(
	(Compound)Compound.nil)), null, globals)
	;

}

/// <summary>
/// Needs at least two elements: ExprSymbol and UnexpectedCase take the first two, and RestCases
/// takes the remainder. (e c) gives an empty RestCases segment; (e) gives the empty stream.
/// </summary>
public Flowable PrepareSegmentFrame (Compound exp,Environment env,Globals globals) {
    Frame frame = (Frame)PairFrame.nil;
    bool isCompound = (exp != Compound.nil);
    if(isCompound) { 
        frame = frame.addBinding(new Binding(VbSymbolAtoms.ExprSymbol, exp.car)) ;
        exp = exp.cdr;
    }
    else { 
         return KStream.theEmptyStream;
    }
    isCompound = (exp != Compound.nil);
    if(isCompound) { 
        frame = frame.addBinding(new Binding(VbSymbolAtoms.UnexpectedCase, exp.car)) ;
        exp = exp.cdr;
    }
    else { 
         return KStream.theEmptyStream;
    }
    return AddSegmentBinding(exp,exp,frame,env,globals);
}

/// <summary>
/// Same as AddTailSegmentBinding, but binds the remainder under RestCases.
/// </summary>
public Flowable AddSegmentBinding (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
	return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestCases,new SegmentAtom(exp,(Compound)Compound.nil)))
	;

}

#endregion


#region APPLY_METHODS

		/// <summary>
		/// Callback target for the flatmaps in apply: label 1 pairs with closure 3 and label 0 with
		/// closure 0. Each element's head is adjoined to env, and state[0] holds the globals packed
		/// by apply.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) { 
            Flowable result = null;

			switch(label) { 
				case 1: 
				// The adjoined environment is also kept in the static
				// InternalFunction.addjoinresult, which every user of that field shares.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ApplyCrossCons(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				case 0: 
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildJoinCall(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			}
			return result;
		}

#endregion
	}
#endregion 

} //End of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
