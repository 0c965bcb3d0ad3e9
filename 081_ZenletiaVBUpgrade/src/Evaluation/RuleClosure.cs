/*
 * Runs one of a family of rules, each matching a pattern against its arguments, with closureid
 * choosing which rule an instance runs. apply first matches the argument list against that rule's
 * pattern. The match yields either a Frame of bindings or KStream.theEmptyStream, and on success
 * apply evaluates the rule body in the captured environment extended by that frame. The
 * Process...Sequence methods match segment patterns by trying each split point of a list; they
 * hand the splits not yet tried to a GenericPromise, so later matches are produced lazily. call is
 * the dispatcher that GenericPromise and GenericInternalFunction re-enter by label. DefineRuleSet
 * and DefineAndApplyPair install further instances of this class into the environment before using
 * them.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation {
/// <summary>
/// Matching builds new frames starting from PairFrame.nil. The captured env is changed only by
/// defineVariable in DefineRuleSet and DefineAndApplyPair and by setVariable in rule 8.
/// </summary>
[Serializable()]
public class RuleClosure:ClosureAtom  {
	/// <summary>
	/// The globals argument is not kept. Only the environment, passed to the base class, and
	/// closureid are stored, so getcopy can pass null for globals.
	/// </summary>
	public RuleClosure(int cid, Environment env, Globals globals):base(env){
		closureid = cid;
	}   
	
	/// <summary>
	/// Selects the rule in apply's switch, where only the values 0 to 11 have a case. It is set by
	/// the constructor, and getcopy carries it into the copy.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// Matches args against the rule's pattern and, on success, runs the rule body. When exp is
	/// Symbols.z13921, every matching frame goes through flatmap to the body, so all solutions are
	/// produced. Otherwise only the first frame, body_result.getHead(), is used and the body is
	/// called directly. When nothing matches, the result depends on exp, as handled after the
	/// switch.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Flowable exp, Globals globals) { 
		Flowable absvc_result = null;
		Flowable body_result = null;
		switch (closureid) {
			// Rule 0: args must be non-empty. The first argument goes to Symbols.z13955 and the
			// rest, possibly empty, to Symbols.z13985 as a segment; e.g. args (k a b) bind
			// z13955=k and z13985=(a b). The body then installs rules 1 to 7, and label 15 in call
			// runs the same body per frame.
			case 0:  
			body_result =  
			 BindFirstArgumentRest (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				if (! (exp == Symbols.z13921))
					absvc_result =  
					 DefineRuleSet (env.adjoin ( (Frame)body_result.getHead () ), globals);
				else
					absvc_result = body_result.flatmap (
						new GenericInternalFunction (this, 15, new object [] {
							globals
						})
					);
						
			}
			
			
			break;
			// Rule 1: the pattern binds all of args to Symbols.z13985 and cannot fail, so the
			// body, which returns Compound.nil, always runs. Label 0 is its per-frame form.
			case 1:  
			body_result =  
			 ProcessEmptyArguments (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				if (! (exp == Symbols.z13921))
					absvc_result =  
					 ReturnEmptyCompound (env.adjoin ( (Frame)body_result.getHead () ), globals);
				else
					absvc_result = body_result.flatmap (
						new GenericInternalFunction (this, 0, new object [] {
							globals
						})
					);
						
			}
			
			
			break;
			// Rule 2 takes exactly two args: a key and a SegmentAtom whose nested segments hold an
			// expression containing the key. The body returns the last element of that expression,
			// which must come after the key. Label 7 is its per-frame form.
			case 2:  
			body_result =  
			 ProcessDoubleArguments (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				if (! (exp == Symbols.z13921))
					absvc_result =  
					 LookupLastVariable (env.adjoin ( (Frame)body_result.getHead () ), globals);
				else
					absvc_result = body_result.flatmap (
						new GenericInternalFunction (this, 7, new object [] {
							globals
						})
					);
						
			}
			
			
			break;
			// Rule 3 matches any two args, and its body returns the second. This case and rules 8
			// and 9 ignore exp on success and always use only the first frame.
			case 3:  
			body_result =  
			 BindPairPattern (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				absvc_result =  
				 LookupFirstVariable (env.adjoin ( (Frame)body_result.getHead () ), globals);
			}
			
			break;
			// Rule 4 takes a key and a two-argument compound headed by Symbols.m4054. The body
			// re-applies Symbols.z14043 to the key and that compound's second argument. Label 8 is
			// its per-frame form.
			case 4:  
			body_result =  
			 ProcessQuadArguments (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				if (! (exp == Symbols.z13921))
					absvc_result =  
					 ApplyPairLookup (env.adjoin ( (Frame)body_result.getHead () ), globals);
				else
					absvc_result = body_result.flatmap (
						new GenericInternalFunction (this, 8, new object [] {
							globals
						})
					);
						
			}
			
			
			break;
			// Rule 5 takes a key and a compound headed by Symbols.m4076. That compound must hold a
			// two-argument entry headed by Symbols.m4062 whose first argument is equalp to the
			// key. The body returns that entry's second argument, and label 11 is its per-frame
			// form.
			case 5:  
			body_result =  
			 ProcessTripleArguments (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				if (! (exp == Symbols.z13921))
					absvc_result =  
					 LookupSecondVariable (env.adjoin ( (Frame)body_result.getHead () ), globals);
				else
					absvc_result = body_result.flatmap (
						new GenericInternalFunction (this, 11, new object [] {
							globals
						})
					);
						
			}
			
			
			break;
			// Rule 6 takes a key and a one-argument compound headed by Symbols.m4082. The body
			// applies Symbols.z14043 to the key and to the result of Symbols.m3978 on that
			// argument. Label 12 is its per-frame form.
			case 6:  
			body_result =  
			 ProcessSecondBinding (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				if (! (exp == Symbols.z13921))
					absvc_result =  
					 ApplyListLookup (env.adjoin ( (Frame)body_result.getHead () ), globals);
				else
					absvc_result = body_result.flatmap (
						new GenericInternalFunction (this, 12, new object [] {
							globals
						})
					);
						
			}
			
			
			break;
			// Rule 7 takes a key and a non-empty compound headed by Symbols.z14089. The body
			// applies Symbols.z14043 twice: first to the key and the compound's first argument,
			// then to the key and that result. Label 13 is its per-frame form.
			case 7:  
			body_result =  
			 ProcessBindingPair (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				if (! (exp == Symbols.z13921))
					absvc_result =  
					 ApplyNestedLookup (env.adjoin ( (Frame)body_result.getHead () ), globals);
				else
					absvc_result = body_result.flatmap (
						new GenericInternalFunction (this, 13, new object [] {
							globals
						})
					);
						
			}
			
			
			break;
			// Rule 8: exactly one argument, bound to Symbols.z13899; the body folds it into
			// Symbols.z14093 (see UpdateAccumulator).
			case 8:  
			body_result =  
			 BindFirstSingle (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				absvc_result =  
				 UpdateAccumulator (env.adjoin ( (Frame)body_result.getHead () ), globals);
			    
			}
			
			break;
			// Rule 9: exactly one argument, bound to Symbols.z13955; the body installs rules 10
			// and 11 and applies them.
			case 9:  
			body_result =  
			 BindSingleArgument (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				absvc_result =  
				 DefineAndApplyPair (env.adjoin ( (Frame)body_result.getHead () ), globals);
			    
			}
			
			break;
			// Rule 10: binds all args as a segment and cannot fail; the body returns
			// Globals.FALSE. Label 16 is its per-frame form.
			case 10:  
			body_result =  
			 ProcessTrueCase (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				if (! (exp == Symbols.z13921))
					absvc_result =  
					 ReturnFalse (env.adjoin ( (Frame)body_result.getHead () ), globals);
				else
					absvc_result = body_result.flatmap (
						new GenericInternalFunction (this, 16, new object [] {
							globals
						})
					);
						
			}
			
			
			break;
			// Rule 11: the same nested key search as rule 2, but the body returns Globals.TRUE
			// instead of the found element. Label 23 is its per-frame form.
			case 11:  
			body_result =  
			 BindTwoArguments (args, env, globals);
			if (! (body_result == KStream.theEmptyStream))
			
			{
				if (! (exp == Symbols.z13921))
					absvc_result =  
					 ReturnTrue (env.adjoin ( (Frame)body_result.getHead () ), globals);
				else
					absvc_result = body_result.flatmap (
						new GenericInternalFunction (this, 23, new object [] {
							globals
						})
					);
						
			}
			
			
			break;
		}	
		// Runs only when the pattern did not match. With Symbols.z13921 the answer is an empty
		// stream of solutions, a SymbolAtom exp is returned unchanged, and any other exp raises
		// OutOfTheLanguageException.
		if (body_result == KStream.theEmptyStream) 			
			if (exp == Symbols.z13921)
				absvc_result = KStream.theEmptyStream;
			else
				if (exp is SymbolAtom)
					absvc_result = exp;
				else
					throw new OutOfTheLanguageException(exp);
		return absvc_result;
	}
	
	/// <summary>
	/// Installs rules 1 and 2 under Symbols.m3980 and rules 3 to 7 under Symbols.z14043, all
	/// capturing this env, which already holds rule 0's bindings. forceAllSolutions makes each
	/// definition take effect before the next line runs.
	/// </summary>
	public Flowable DefineRuleSet (Environment env, Globals globals) {   
	(env.defineVariable(Symbols.m3980, new RuleClosure(1, env, globals))).forceAllSolutions();
	(env.defineVariable(Symbols.m3980, new RuleClosure(2, env, globals))).forceAllSolutions();
	(env.defineVariable(Symbols.z14043, new RuleClosure(3, env, globals))).forceAllSolutions();
	(env.defineVariable(Symbols.z14043, new RuleClosure(4, env, globals))).forceAllSolutions();
	(env.defineVariable(Symbols.z14043, new RuleClosure(5, env, globals))).forceAllSolutions();
	(env.defineVariable(Symbols.z14043, new RuleClosure(6, env, globals))).forceAllSolutions();
	(env.defineVariable(Symbols.z14043, new RuleClosure(7, env, globals))).forceAllSolutions();
	// This call must come after the definitions. EvaluateRuleQuery looks up Symbols.m3980, and
	// rules 4, 6 and 7 look up Symbols.z14043 through the env they captured here.
	return EvaluateRuleQuery (env, globals);
	}
	
	/// <summary>
	/// Tries every split of exp into a segment bound to Symbols.m4004 and a remainder, passing the
	/// remainder to BindLastSingle. For (a b c) it tries m4004=() with (a b c), then (a), then (a
	/// b), and finally (a b c) with nil. Only the split whose remainder has one element, here (a b)
	/// with (c), succeeds.
	/// </summary>
	public Flowable ProcessSingleBody (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	    // tf keeps the frame without the segment binding, so a resumed search can bind a fresh
	    // segment.
	    Frame tf = cframe; 
	    Flowable body = null; 
	    	// The segment runs from iseg to exp, so it starts empty and is widened in place by
	    	// setEnd.
	    	SegmentAtom st = new SegmentAtom (iseg, exp); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m4004, 
				    (Flowable)st));
	while (!((exp == Compound.nil)) ) {  
	    // On the first success the remaining splits are not tried now. The GenericPromise resumes
	    // at label 1 with exp, and call continues from exp.cdr, so later solutions are interleaved
	    // lazily.
	    if ((! ( (body = BindLastSingle (exp, cframe, env, globals)) == KStream.theEmptyStream)) )
	    return body.interleave (
						new GenericPromise (
							 this,1,new object [] {
									exp,
									iseg,
									tf,
									env,
									globals
							}));
	       		// After a failed try, one element moves from the remainder into the segment.
	       		exp = (Compound)(exp.cdr);
	       st.setEnd(exp);
	}
	 // This is the last split, with the whole list as segment and nil as remainder, which
	 // BindLastSingle rejects.
	 return  
	 BindLastSingle (exp, cframe, env, globals);
}
	
	/// <summary>
	/// Continuation after an expression matched in ProcessMultipleFirst (label 3): binds what
	/// follows that expression.
	/// </summary>
	public Flowable BindSingleSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return BindSingleCarrier (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Binds Symbols.m4018 to the segment from exp to the end of the list. This cannot fail, so the
	/// frame itself is returned as the single solution.
	/// </summary>
	public Flowable BindSingleCarrier (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	cframe =  
	 cframe.addBinding (
					new Binding (
						Symbols.m4018, 
						   (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// sexp must pass WfeHelper.wfeCheckExpression as a Compound; ProcessSingleSequence then
	/// searches that compound for the key.
	/// </summary>
	public Flowable ProcessSingleOperand (Sexp sexp, Frame cframe, Environment env, Globals globals) {   
	 if ((Compound)(sexp = WfeHelper.wfeCheckExpression (sexp)) != null) {
	    Compound body = (Compound) sexp;
	    return ProcessSingleSequence (body, body, cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Same split search as ProcessSingleBody, with the prefix bound to Symbols.z14015 and
	/// CheckSingleHead as the test; label 2 resumes it. For (p k q v) with key k it succeeds at
	/// z14015=(p).
	/// </summary>
	public Flowable ProcessSingleSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	    Frame tf = cframe; 
	    Flowable body = null; 
	    	SegmentAtom st = new SegmentAtom (iseg, exp); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z14015, 
				    (Flowable)st));
	while (!((exp == Compound.nil)) ) {  
	    if ((! ( (body = CheckSingleHead (exp, cframe, env, globals)) == KStream.theEmptyStream)) )
	    return body.interleave (
						new GenericPromise (
							 this,2,new object [] {
									exp,
									iseg,
									tf,
									env,
									globals
							}));
	       		exp = (Compound)(exp.cdr);
	       st.setEnd(exp);
	}
	 return  
	 CheckSingleHead (exp, cframe, env, globals);
}
	
	/// <summary>
	/// Succeeds only when exp is non-empty and its head is equalp to the key bound at
	/// Symbols.z14005. The part after the key is then searched by ProcessSingleBody.
	/// </summary>
	public Flowable CheckSingleHead (Compound exp, Frame cframe, Environment env, Globals globals) {
	 if ((! ( (exp == Compound.nil) || 
						(! (cframe.getBinding (Symbols.z14005)).firstValue ().equalp (exp.car)) )) )
	    exp = (Compound) (exp.cdr); 
	    else 
	    return KStream.theEmptyStream; 
	    return  
	    ProcessSingleBody (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Succeeds only for a one-element list, binding that element to Symbols.m3956; nil and longer
	/// lists give the empty stream.
	/// </summary>
	public Flowable BindLastSingle (Compound exp, Frame cframe, Environment env, Globals globals) {
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	   	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m3956, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	return cframe;
	
}
	
	/// <summary>
	/// Body of rule 2: returns the element found at the end of the matched expression.
	/// </summary>
	public Flowable LookupLastVariable (Environment env, Globals globals) {   
	return env.lookupVariable (Symbols.m3956);
}
	
	/// <summary>
	/// Continuation after a nested segment matched (label 5): binds the rest of the outer list to
	/// Symbols.z14031.
	/// </summary>
	public Flowable ProcessSingleOperandBody (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return BindMultipleSegment (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Matcher of rule 2: args must be exactly two, with the key going to Symbols.z14005 and the
	/// second argument a SegmentAtom. That segment is split around an inner SegmentAtom (z13941
	/// before, z14031 after), and the inner one around a well-formed expression (m3936 before,
	/// m4018 after). The expression is split around the key: z14015 before, m4004 between the key
	/// and the last element, m3956 the last. One frame results per successful combination.
	/// </summary>
	public Flowable ProcessDoubleArguments (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! (exp == Compound.nil)) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z14005, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	exp = (Compound) (exp.cdr); 
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    return  
	    ProcessDoubleSegment (exp.car, cframe, env, globals);
	else 
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Binds Symbols.z13941 to the segment from exp to the end; this cannot fail.
	/// </summary>
	public Flowable BindTripleCarrier (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	cframe =  
	 cframe.addBinding (
					new Binding (
						Symbols.z13941, 
						   (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Accepts a two-element list whose first element is equalp to the key at Symbols.z13955 and
	/// binds the second to Symbols.m4048. Anything else yields the empty stream.
	/// </summary>
	public Flowable MatchTwoArgumentPattern (Compound exp, Frame cframe, Environment env, Globals globals) {   
	if ((exp.Length () == 2)) {
	    if (! (cframe.getBinding (Symbols.z13955)).firstValue ().equalp (exp.car)) 
	    return KStream.theEmptyStream; 
	    exp = (Compound) (exp.cdr); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m4048, 
					(Flowable)exp.car));
	    exp = (Compound) (exp.cdr); }
	 else 
	    return KStream.theEmptyStream;  
	    return cframe;
	}
	
	/// <summary>
	/// Split search for rule 5 over the entries of the Symbols.m4076 compound, binding the skipped
	/// prefix to Symbols.z14073; label 10 resumes it at the next split.
	/// </summary>
	public Flowable ProcessTripleSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	    Frame tf = cframe; 
	    Flowable body = null; 
	    	SegmentAtom st = new SegmentAtom (iseg, exp); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z14073, 
				    (Flowable)st));
	while (!((exp == Compound.nil)) ) {  
	    if ((! ( (body = ProcessTripleFirst (exp, cframe, env, globals)) == KStream.theEmptyStream)) )
	    return body.interleave (
						new GenericPromise (
							 this,10,new object [] {
									exp,
									iseg,
									tf,
									env,
									globals
							}));
	       		exp = (Compound)(exp.cdr);
	       st.setEnd(exp);
	}
	 return  
	 ProcessTripleFirst (exp, cframe, env, globals);
}
	
	/// <summary>
	/// Tests the entry at the head of exp and, per match, binds the entries after it through label
	/// 9. An empty exp fails, so the final split after the loop never succeeds.
	/// </summary>
	public Flowable ProcessTripleFirst (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    if ((! (exp == Compound.nil))) {
		    return (
				(Flowable)ProcessTripleOperand (exp.car, cframe, env, globals)).flatmap (
						new GenericInternalFunction (this, 9, new object [] {
							exp.cdr,
							env,
							globals
						})
					);
			} else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Accepts only compounds headed by Symbols.m4062 and matches their arguments against the key.
	/// </summary>
	public Flowable ProcessTripleOperand (Sexp exp, Frame cframe, Environment env, Globals globals) {   
	 if ((Compound)(exp = WfeHelper.wfeFunctorCheckExpression (exp, Symbols.m4062)) != null) {
	    return MatchTwoArgumentPattern (((Compound) exp).cdr, cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Label 9 continuation: binds the entries after the matched one.
	/// </summary>
	public Flowable BindTripleSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return BindTripleCarrier (exp, exp, cframe, env, globals);
	}
	
	public Flowable ProcessTripleBody (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return ProcessTripleSequence (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Accepts exactly two elements, binding them to Symbols.z14051 and Symbols.m4048; only m4048
	/// is read by rule 4's body.
	/// </summary>
	public Flowable BindQuadPattern (Compound exp, Frame cframe, Environment env, Globals globals) {   
	if ((exp.Length () == 2)) {
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z14051, 
					(Flowable)exp.car));
	    exp = (Compound) (exp.cdr); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m4048, 
					(Flowable)exp.car));
	    exp = (Compound) (exp.cdr); }
	 else 
	    return KStream.theEmptyStream;  
	    return cframe;
	}
	
	/// <summary>
	/// Accepts only compounds headed by Symbols.m4054 and passes their arguments to
	/// BindQuadPattern.
	/// </summary>
	public Flowable ProcessQuadFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {   
	 if ((Compound)(exp = WfeHelper.wfeFunctorCheckExpression (exp, Symbols.m4054)) != null) {
	    return BindQuadPattern (((Compound) exp).cdr, cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Matcher of rule 4: exactly two args, with the key going to Symbols.z13955 and the second
	/// argument to ProcessQuadFunctor. E.g. key x and a compound headed by m4054 with arguments a
	/// and b give z13955=x, z14051=a, m4048=b.
	/// </summary>
	public Flowable ProcessQuadArguments (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! (exp == Compound.nil)) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13955, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	exp = (Compound) (exp.cdr); 
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    return  
	    ProcessQuadFunctor (exp.car, cframe, env, globals);
	else 
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Body of rule 4: applies Symbols.z14043 to the two-element list (key, m4048 value), built by
	/// crossCons onto Compound.nil. For the example above this is z14043 applied to (x b).
	/// </summary>
	public Flowable ApplyPairLookup (Environment env, Globals globals) {   
	return env.lookupVariable (
		Symbols.z14043).apply (
				env.lookupVariable (
					Symbols.z13955).crossCons (
					(Flowable)(
						env.lookupVariable (
						Symbols.m4048).crossCons (
		(Flowable)Compound.nil))), (Flowable) null, globals);
}
	
	/// <summary>
	/// Matcher of rule 5: exactly two args, the key going to Symbols.z13955 and the second argument
	/// to ProcessTripleFunctor.
	/// </summary>
	public Flowable ProcessTripleArguments (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! (exp == Compound.nil)) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13955, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	exp = (Compound) (exp.cdr); 
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    return  
	    ProcessTripleFunctor (exp.car, cframe, env, globals);
	else 
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Body of rule 5: the value paired with the key.
	/// </summary>
	public Flowable LookupSecondVariable (Environment env, Globals globals) {   
	return env.lookupVariable (Symbols.m4048);
}
	
	/// <summary>
	/// Matcher of rule 3: any two arguments, bound to Symbols.z13955 and Symbols.z13899; any other
	/// length fails.
	/// </summary>
	public Flowable BindPairPattern (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if (exp.Length () == 2) {
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13955, 
					(Flowable)exp.car));
	    exp = (Compound) (exp.cdr); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13899, 
					(Flowable)exp.car));
	    exp = (Compound) (exp.cdr); }
	 else 
	    return KStream.theEmptyStream;  
	    return cframe;
	}
	
	/// <summary>
	/// Body of rule 3: the second argument, unchanged.
	/// </summary>
	public Flowable LookupFirstVariable (Environment env, Globals globals) {   
	return env.lookupVariable (Symbols.z13899);
}
	
	/// <summary>
	/// Only a SegmentAtom second argument is searched; anything else fails.
	/// </summary>
	public Flowable ProcessDoubleSegment (Sexp exp, Frame cframe, Environment env, Globals globals) {   
	if ((exp is SegmentAtom)) {
	    return ProcessDoubleBody (((SegmentAtom) exp).segmentValue (), cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	public Flowable ProcessDoubleBody (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return ProcessDoubleSequence (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Split search over the outer segment, binding the prefix to Symbols.z13941 and testing each
	/// element with ProcessDoubleFirst; label 6 resumes it at the next split.
	/// </summary>
	public Flowable ProcessDoubleSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	    Frame tf = cframe; 
	    Flowable body = null; 
	    	SegmentAtom st = new SegmentAtom (iseg, exp); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13941, 
				    (Flowable)st));
	while (!((exp == Compound.nil)) ) {  
	    if ((! ( (body = ProcessDoubleFirst (exp, cframe, env, globals)) == KStream.theEmptyStream)) )
	    return body.interleave (
						new GenericPromise (
							 this,6,new object [] {
									exp,
									iseg,
									tf,
									env,
									globals
							}));
	       		exp = (Compound)(exp.cdr);
	       st.setEnd(exp);
	}
	 return  
	 ProcessDoubleFirst (exp, cframe, env, globals);
}
	
	/// <summary>
	/// Matches the head element as a nested segment and, for each resulting frame, binds the
	/// elements after it via label 5.
	/// </summary>
	public Flowable ProcessDoubleFirst (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    if ((! (exp == Compound.nil))) {
		    return (
				(Flowable)ProcessMultipleOperand (exp.car, cframe, env, globals)).flatmap (
						new GenericInternalFunction (this, 5, new object [] {
							exp.cdr,
							env,
							globals
						})
					);
			} else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Only a SegmentAtom element can hold the key; other elements fail, so the outer search moves
	/// on.
	/// </summary>
	public Flowable ProcessMultipleOperand (Sexp exp, Frame cframe, Environment env, Globals globals) {   
	if ((exp is SegmentAtom)) {
	    return ProcessMultipleSegment (((SegmentAtom) exp).segmentValue (), cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Split search inside a nested segment, binding the prefix to Symbols.m3936; label 4 resumes
	/// it.
	/// </summary>
	public Flowable ProcessMultipleSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	    Frame tf = cframe; 
	    Flowable body = null; 
	    	SegmentAtom st = new SegmentAtom (iseg, exp); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m3936, 
				    (Flowable)st));
	while (!((exp == Compound.nil)) ) {  
	    if ((! ( (body = ProcessMultipleFirst (exp, cframe, env, globals)) == KStream.theEmptyStream)) )
	    return body.interleave (
						new GenericPromise (
							 this,4,new object [] {
									exp,
									iseg,
									tf,
									env,
									globals
							}));
	       		exp = (Compound)(exp.cdr);
	       st.setEnd(exp);
	}
	 return  
	 ProcessMultipleFirst (exp, cframe, env, globals);
}
	
	/// <summary>
	/// Matches the head element as an expression containing the key and, per frame, binds the rest
	/// through label 3.
	/// </summary>
	public Flowable ProcessMultipleFirst (Compound exp, Frame cframe, Environment env, Globals globals) {   
	    if ((! (exp == Compound.nil))) {
		    return (
				(Flowable)ProcessSingleOperand (exp.car, cframe, env, globals)).flatmap (
						new GenericInternalFunction (this, 3, new object [] {
							exp.cdr,
							env,
							globals
						})
					);
			} else
	    return KStream.theEmptyStream; 
	}
	
	public Flowable ProcessMultipleSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return ProcessMultipleSequence (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Binds Symbols.z14031 to the segment from exp to the end; this cannot fail.
	/// </summary>
	public Flowable BindMultipleSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	cframe =  
	 cframe.addBinding (
					new Binding (
						Symbols.z14031, 
						   (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Matcher of rule 1: binds the whole argument list, even an empty one, so it always succeeds.
	/// </summary>
	public Flowable ProcessEmptyArguments (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	return 
	    BindEmptySegmentPair (exp, exp, cframe, env, globals);
	}
	
	public Flowable BindEmptySegmentPair (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	cframe =  
	 cframe.addBinding (
					new Binding (
						Symbols.z13985, 
						   (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
	return cframe;
	}
	
	public Flowable ReturnEmptyCompound (Environment env, Globals globals) {   
	return Compound.nil;
}
	
	/// <summary>
	/// Matcher of rule 0: fails only on empty args.
	/// </summary>
	public Flowable BindFirstArgumentRest (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! (exp == Compound.nil)) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13955, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	exp = (Compound) (exp.cdr); 
	    return  
	    BindRemainingSegment (exp, exp, cframe, env, globals);
	}
	
	public Flowable BindRemainingSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	cframe =  
	 cframe.addBinding (
					new Binding (
						Symbols.z13985, 
						   (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Matcher of rule 8: exactly one argument, bound to Symbols.z13899.
	/// </summary>
	public Flowable BindFirstSingle (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13899, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	    return cframe;
	}
	
	/// <summary>
	/// Body of rule 8: sets Symbols.z14093 to Symbols.z14043 applied to (argument, current z14093),
	/// so successive calls thread the value through each argument in turn. setVariable works on the
	/// env rule 8 captured in ResolveTruthValue, whose frame binds z14093.
	/// </summary>
	public Flowable UpdateAccumulator (Environment env, Globals globals) {   
	return env.setVariable (
				    Symbols.z14093, 
			     env.lookupVariable (
		Symbols.z14043).apply (
				env.lookupVariable (
					Symbols.z13899).crossCons (
					(Flowable)(
						env.lookupVariable (
						Symbols.z14093).crossCons (
		(Flowable)Compound.nil))), (Flowable) null, globals));
}
	
	/// <summary>
	/// Applies Symbols.m3980 to (key, Symbols.z13923) and wraps each solution as a one-element list
	/// by crossCons with Compound.nil.
	/// </summary>
	public Flowable EvaluateRuleQuery (Environment env, Globals globals) {   
	    Flowable nenvs = 
		    (env.lookupVariable (
		Symbols.m3980).apply (
				env.lookupVariable (
					Symbols.z13955).crossCons (
					(Flowable)(
						env.lookupVariable (
						Symbols.z13923).crossCons (
		(Flowable)Compound.nil))), (Flowable) null, globals)).crossCons ( 
					
					(Flowable) Compound.nil);
	    // The element of the first list is bound to Symbols.z14093 by BindFirstValue.
	    Flowable ffs = BindFirstValue ((Compound) nenvs.getHead (), env, globals);
	    if (KStream.theEmptyStream == ffs) {
	    		// Raised when the first result cannot be bound as a one-element list; the message
	    		// is Literals.z14099.
	    		throw new OutOfTheLanguageException (
	    			(Flowable) Literals.z14099); 
	    	} else {
	   // With several solutions, label 14 rebinds and resolves each list separately; only the
	   // singleton case reuses ffs.
	   if (!nenvs.isSingletonStream ())
	    	return 
		  
		    (nenvs).flatmap (
						new GenericInternalFunction (this, 14, new object [] {
							env,
							globals
						})
					);
	    	else
	    	return ResolveTruthValue (env.adjoin ( (Frame)ffs.getHead () ), globals);
	}
}
	
	/// <summary>
	/// Accepts exactly one element, bound to Symbols.z14093.
	/// </summary>
	public Flowable BindFirstValue (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z14093, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	    return cframe;
	}
	
	/// <summary>
	/// Computes the final value of Symbols.z14093 after an optional pass with rule 8. Rule 8 and
	/// the z13985 segment are passed to the function bound to Symbols.m3904 only under two
	/// conditions. Symbols.m4098 applied to the z13985 segment must return Globals.FALSE.
	/// Symbols.z14097 applied to (z14093, nil) must return Globals.FALSE as well.
	/// </summary>
	public Flowable ResolveTruthValue (Environment env, Globals globals) {   
	Flowable aif_body_result = null, if_test = null;
	if_test = 
	 (env.lookupVariable (Symbols.m4098)).apply (
					(env.lookupVariable (Symbols.z13985))
						.crossCons ((Flowable) Compound.nil), (Flowable) null, globals);
	 // Inverts the test: a non-false head becomes Globals.FALSE and a false one Globals.TRUE.
	 if ((if_test.getHead () != Globals.FALSE))
	 if_test = Globals.FALSE;
	 else 
	 if_test = Globals.TRUE;
	 // The second test runs only if the first inverted result is true, giving a short-circuit and;
	 // otherwise if_test stays false.
	 if ((if_test.getHead () != Globals.FALSE)) {
	 if_test = 
	 (env.lookupVariable (Symbols.z14097)).apply (
				    (env.lookupVariable (
		Symbols.z14093)).crossCons (((Sexp) Compound.nil
				).crossCons ((Flowable) Compound.nil)), (Flowable) null, globals);
	 if ((if_test.getHead () != Globals.FALSE))
	 if_test = Globals.FALSE;
	 else
	 if_test = Globals.TRUE;
	 }
							else
			  if_test = Globals.FALSE; 
					
	 // When the combined test is false, aif_body_result is just Globals.TRUE and is discarded.
	 // Otherwise forceAllSolutions runs the m3904 call fully before z14093 is read.
	 if ((if_test.getHead () == Globals.FALSE))
	 aif_body_result = (Globals.TRUE); 
	 else
	 aif_body_result = 
	 (env.lookupVariable (Symbols.m3904)).apply (
				new RuleClosure (8, env, globals).crossCons (
						(env.lookupVariable (
		Symbols.z13985)).crossCons ((Flowable) Compound.nil)), (Flowable) null, globals);
	 ( 
	 aif_body_result).forceAllSolutions ();
	 // Read only after forcing, so it follows every rule 8 call made through m3904.
	 aif_body_result = (env.lookupVariable (
		Symbols.z14093));
	 return aif_body_result;
	
	}
	
	/// <summary>
	/// Takes the first argument of the Symbols.z14089 compound as Symbols.m4048 and the rest,
	/// possibly empty, as Symbols.z13985. An empty argument list fails.
	/// </summary>
	public Flowable ProcessFunctorArguments (Compound exp, Frame cframe, Environment env, Globals globals) {   
	if ((! (exp == Compound.nil)) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m4048, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	exp = (Compound) (exp.cdr); 
	    return  
	    BindFunctorSegment (exp, exp, cframe, env, globals);
	}
	
	public Flowable BindFunctorSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	cframe =  
	 cframe.addBinding (
					new Binding (
						Symbols.z13985, 
						   (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Accepts only compounds headed by Symbols.z14089.
	/// </summary>
	public Flowable ProcessFunctorExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {   
	 if ((Compound)(exp = WfeHelper.wfeFunctorCheckExpression (exp, Symbols.z14089)) != null) {
	    return ProcessFunctorArguments (((Compound) exp).cdr, cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Matcher of rule 7: exactly two args, the key going to Symbols.z13955 and the second argument
	/// to ProcessFunctorExpression.
	/// </summary>
	public Flowable ProcessBindingPair (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! (exp == Compound.nil)) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13955, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	exp = (Compound) (exp.cdr); 
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    return  
	    ProcessFunctorExpression (exp.car, cframe, env, globals);
	else 
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Body of rule 7: the inner apply computes z14043 on (key, m4048 value), and its result
	/// becomes the second element of the outer call's argument list.
	/// </summary>
	public Flowable ApplyNestedLookup (Environment env, Globals globals) {   
	return env.lookupVariable (
		Symbols.z14043).apply (
				env.lookupVariable (
					Symbols.z13955).crossCons (
					(Flowable)(
						env.lookupVariable (
						Symbols.z14043).apply (
				env.lookupVariable (
					Symbols.z13955).crossCons (
					(Flowable)(
						env.lookupVariable (
						Symbols.m4048).crossCons (
		(Flowable)Compound.nil))), (Flowable) null, globals).crossCons (
 					
					(Flowable)Compound.nil))), (Flowable) null, globals);
}
	
	/// <summary>
	/// Accepts only compounds headed by Symbols.m4082.
	/// </summary>
	public Flowable ProcessSecondFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {   
	 if ((Compound)(exp = WfeHelper.wfeFunctorCheckExpression (exp, Symbols.m4082)) != null) {
	    return BindSecondArgument (((Compound) exp).cdr, cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Matcher of rule 6: exactly two args, the key going to Symbols.z13955 and the second argument
	/// to ProcessSecondFunctor.
	/// </summary>
	public Flowable ProcessSecondBinding (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! (exp == Compound.nil)) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13955, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	exp = (Compound) (exp.cdr); 
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    return  
	    ProcessSecondFunctor (exp.car, cframe, env, globals);
	else 
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// The Symbols.m4082 compound must have exactly one argument, bound to Symbols.m4048.
	/// </summary>
	public Flowable BindSecondArgument (Compound exp, Frame cframe, Environment env, Globals globals) {   
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m4048, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	    return cframe;
	}
	
	/// <summary>
	/// Body of rule 6: Symbols.m3978 is applied to the one-element list (m4048 value), and that
	/// result becomes the second argument of Symbols.z14043.
	/// </summary>
	public Flowable ApplyListLookup (Environment env, Globals globals) {   
	return env.lookupVariable (
		Symbols.z14043).apply (
				env.lookupVariable (
					Symbols.z13955).crossCons (
					(Flowable)(
						env.lookupVariable (
						Symbols.m3978).apply (
				env.lookupVariable (
					Symbols.m4048).crossCons (
		(Flowable)Compound.nil), (Flowable) null, globals).crossCons (
					(Flowable)Compound.nil))), (Flowable) null, globals);
}
	
	/// <summary>
	/// Accepts only compounds headed by Symbols.m4076 and searches their arguments.
	/// </summary>
	public Flowable ProcessTripleFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {   
	 if ((Compound)(exp = WfeHelper.wfeFunctorCheckExpression (exp, Symbols.m4076)) != null) {
	    return ProcessTripleBody (((Compound) exp).cdr, cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Matcher of rule 11, the same shape as ProcessDoubleArguments: the key goes to Symbols.z14005
	/// and the second argument must be a SegmentAtom.
	/// </summary>
	public Flowable BindTwoArguments (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! (exp == Compound.nil)) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z14005, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	exp = (Compound) (exp.cdr); 
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    return  
	    ProcessSegmentArgument (exp.car, cframe, env, globals);
	else 
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Binds the whole list to Symbols.z13985; this cannot fail.
	/// </summary>
	public Flowable BindEmptySegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	cframe =  
	 cframe.addBinding (
					new Binding (
						Symbols.z13985, 
						   (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
	return cframe;
	}
	
	public Flowable ReturnTrue (Environment env, Globals globals) {   
	return Globals.TRUE;
}
	
	/// <summary>
	/// Matcher of rule 10: always succeeds.
	/// </summary>
	public Flowable ProcessTrueCase (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	return 
	    BindEmptySegment (exp, exp, cframe, env, globals);
	}
	
	public Flowable ReturnFalse (Environment env, Globals globals) {   
	return Globals.FALSE;
}
	
	/// <summary>
	/// Body of rule 9: installs rules 10 and 11 under Symbols.z14107 in this env, then applies
	/// z14107 to (key, Symbols.z13923).
	/// </summary>
	public Flowable DefineAndApplyPair (Environment env, Globals globals) {   
	(env.defineVariable(Symbols.z14107, new RuleClosure(10, env, globals))).forceAllSolutions();
	(env.defineVariable(Symbols.z14107, new RuleClosure(11, env, globals))).forceAllSolutions();
	// Rule 11 answers Globals.TRUE when the nested search finds the key, and rule 10 answers
	// Globals.FALSE for any arguments.
	return env.lookupVariable (Symbols.z14107).apply (
				env.lookupVariable (
					Symbols.z13955).crossCons (
					(Flowable)(
						env.lookupVariable (
						Symbols.z13923).crossCons (
		(Flowable)Compound.nil))), (Flowable) null, globals);
}
	
	/// <summary>
	/// Matcher of rule 9: exactly one argument, bound to Symbols.z13955.
	/// </summary>
	public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals) {   
	    Frame cframe = PairFrame.nil;
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13955, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	    return cframe;
	}
	
	/// <summary>
	/// Rule 11's second argument must be a SegmentAtom.
	/// </summary>
	public Flowable ProcessSegmentArgument (Sexp exp, Frame cframe, Environment env, Globals globals) {   
	if ((exp is SegmentAtom)) {
	    return ProcessSegmentBody (((SegmentAtom) exp).segmentValue (), cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	public Flowable ProcessSegmentBody (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return ProcessSegmentSequence (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Split search over the outer segment for rule 11, with the prefix in Symbols.z13941; label 22
	/// resumes it. It mirrors ProcessDoubleSequence with its own continuation labels.
	/// </summary>
	public Flowable ProcessSegmentSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	    Frame tf = cframe; 
	    Flowable body = null; 
	    	SegmentAtom st = new SegmentAtom (iseg, exp); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z13941, 
				    (Flowable)st));
	while (!((exp == Compound.nil)) ) {  
	    if ((! ( (body = ProcessFirstResult (exp, cframe, env, globals)) == KStream.theEmptyStream)) )
	    return body.interleave (
						new GenericPromise (
							 this,22,new object [] {
									exp,
									iseg,
									tf,
									env,
									globals
							}));
	       		exp = (Compound)(exp.cdr);
	       st.setEnd(exp);
	}
	 return  
	 ProcessFirstResult (exp, cframe, env, globals);
}
	
	/// <summary>
	/// Matches the head as a nested segment and binds the rest via label 21.
	/// </summary>
	public Flowable ProcessFirstResult (Compound exp, Frame cframe, Environment env, Globals globals) {   
	    if ((! (exp == Compound.nil))) {
		    return (
				(Flowable)ProcessOperandSegment (exp.car, cframe, env, globals)).flatmap (
						new GenericInternalFunction (this, 21, new object [] {
							exp.cdr,
							env,
							globals
						})
					);
			} else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Label 21 continuation: binds the elements after the matched nested segment.
	/// </summary>
	public Flowable ProcessSequenceHead (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return BindRestSegment (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Binds Symbols.z14031 to the segment from exp to the end; this cannot fail.
	/// </summary>
	public Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	cframe =  
	 cframe.addBinding (
					new Binding (
						Symbols.z14031, 
						   (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Only a SegmentAtom element is searched further.
	/// </summary>
	public Flowable ProcessOperandSegment (Sexp exp, Frame cframe, Environment env, Globals globals) {   
	if ((exp is SegmentAtom)) {
	    return ProcessOperandBody (((SegmentAtom) exp).segmentValue (), cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	public Flowable ProcessOperandBody (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return ProcessOperandSequence (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Split search inside the nested segment, with the prefix in Symbols.m3936; label 20 resumes
	/// it.
	/// </summary>
	public Flowable ProcessOperandSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	    Frame tf = cframe; 
	    Flowable body = null; 
	    	SegmentAtom st = new SegmentAtom (iseg, exp); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m3936, 
				    (Flowable)st));
	while (!((exp == Compound.nil)) ) {  
	    if ((! ( (body = ProcessOperandFirst (exp, cframe, env, globals)) == KStream.theEmptyStream)) )
	    return body.interleave (
						new GenericPromise (
							 this,20,new object [] {
									exp,
									iseg,
									tf,
									env,
									globals
							}));
	       		exp = (Compound)(exp.cdr);
	       st.setEnd(exp);
	}
	 return  
	 ProcessOperandFirst (exp, cframe, env, globals);
}
	
	/// <summary>
	/// Matches the head as an expression containing the key and binds the rest via label 19.
	/// </summary>
	public Flowable ProcessOperandFirst (Compound exp, Frame cframe, Environment env, Globals globals) {   
	    if ((! (exp == Compound.nil))) {
		    return (
				(Flowable)ProcessPatternExpression (exp.car, cframe, env, globals)).flatmap (
						new GenericInternalFunction (this, 19, new object [] {
							exp.cdr,
							env,
							globals
						})
					);
			} else
	    return KStream.theEmptyStream; 
	}
	
	public Flowable ProcessOperandHead (Compound exp, Frame cframe, Environment env, Globals globals) {
	
	    return BindOperandSegment (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Binds Symbols.m4018 to the rest after the matched expression; this cannot fail.
	/// </summary>
	public Flowable BindOperandSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	cframe =  
	 cframe.addBinding (
					new Binding (
						Symbols.m4018, 
						   (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Requires a Compound that passes WfeHelper.wfeCheckExpression, then searches it for the key.
	/// </summary>
	public Flowable ProcessPatternExpression (Sexp sexp, Frame cframe, Environment env, Globals globals) {   
	 if ((Compound)(sexp = WfeHelper.wfeCheckExpression (sexp)) != null) {
	    Compound body = (Compound) sexp;
	    return ProcessPatternSequence (body, body, cframe, env, globals);
	    } else
	    return KStream.theEmptyStream; 
	}
	
	/// <summary>
	/// Split search for the key inside the expression, with the prefix in Symbols.z14015; label 18
	/// resumes it.
	/// </summary>
	public Flowable ProcessPatternSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	    Frame tf = cframe; 
	    Flowable body = null; 
	    	SegmentAtom st = new SegmentAtom (iseg, exp); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.z14015, 
				    (Flowable)st));
	while (!((exp == Compound.nil)) ) {  
	    if ((! ( (body = ProcessPatternRest (exp, cframe, env, globals)) == KStream.theEmptyStream)) )
	    return body.interleave (
						new GenericPromise (
							 this,18,new object [] {
									exp,
									iseg,
									tf,
									env,
									globals
							}));
	       		exp = (Compound)(exp.cdr);
	       st.setEnd(exp);
	}
	 return  
	 ProcessPatternRest (exp, cframe, env, globals);
}
	
	/// <summary>
	/// Succeeds when the head is equalp to the key at Symbols.z14005, then searches what follows
	/// it.
	/// </summary>
	public Flowable ProcessPatternRest (Compound exp, Frame cframe, Environment env, Globals globals) {
	 if ((! ( (exp == Compound.nil) || 
						(! (cframe.getBinding (Symbols.z14005)).firstValue ().equalp (exp.car)) )) )
	    exp = (Compound) (exp.cdr); 
	    else 
	    return KStream.theEmptyStream; 
	    return  
	    ProcessPatternBody (exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Split search between the key and the last element, with the segment in Symbols.m4004; label
	/// 17 resumes it.
	/// </summary>
	public Flowable ProcessPatternBody (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {   
	    Frame tf = cframe; 
	    Flowable body = null; 
	    	SegmentAtom st = new SegmentAtom (iseg, exp); 
	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m4004, 
				    (Flowable)st));
	while (!((exp == Compound.nil)) ) {  
	    if ((! ( (body = BindLastValue (exp, cframe, env, globals)) == KStream.theEmptyStream)) )
	    return body.interleave (
						new GenericPromise (
							 this,17,new object [] {
									exp,
									iseg,
									tf,
									env,
									globals
							}));
	       		exp = (Compound)(exp.cdr);
	       st.setEnd(exp);
	}
	 return  
	 BindLastValue (exp, cframe, env, globals);
}
	
	/// <summary>
	/// Accepts only a one-element list, binding its element to Symbols.m3956.
	/// </summary>
	public Flowable BindLastValue (Compound exp, Frame cframe, Environment env, Globals globals) {
	if ((! ( (exp == Compound.nil) || 
						(! (exp.cdr == Compound.nil)) )) )
	   	    cframe =  
	     cframe.addBinding (
				new Binding (
					Symbols.m3956, 
					(Flowable)exp.car));
	else 
	    return KStream.theEmptyStream; 
	return cframe;
	
}
	
	/// <summary>
	/// Entry point for the GenericPromise and GenericInternalFunction objects created above,
	/// selected by label. Labels 1, 2, 4, 6, 10, 17, 18, 20 and 22 resume a split search at
	/// state[0].cdr with the saved iseg and segment-free frame. Labels 3, 5, 9, 19 and 21 take a
	/// matched frame as arg and bind the trailing segment. Label 14 resolves one result list, and
	/// the rest adjoin the frame at arg's head to this closure's env and run a rule body.
	/// </summary>
	public override Flowable call (int label, object [] state, Sexp arg) {
		Flowable call_result = null;
		switch (label) {
			case 23:
			// InternalFunction.addjoinresult is a static field; each case here writes it and reads
			// it back at once.
			InternalFunction.addjoinresult = env.adjoin ( (Frame)arg.getHead () );
			call_result = ReturnTrue (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
			case 22:
			call_result = ProcessSegmentSequence (((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 21:
			call_result = ProcessSequenceHead ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 20:
			call_result = ProcessOperandSequence (((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 19:
			call_result = ProcessOperandHead ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 18:
			call_result = ProcessPatternSequence (((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 17:
			call_result = ProcessPatternBody (((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 16:
			InternalFunction.addjoinresult = env.adjoin ( (Frame)arg.getHead () );
			call_result = ReturnFalse (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
			case 15:
			InternalFunction.addjoinresult = env.adjoin ( (Frame)arg.getHead () );
			call_result = DefineRuleSet (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
			case 14:
			// Label 14: arg is one result list from EvaluateRuleQuery. Its element is bound to
			// Symbols.z14093 in the env saved in state[0], not in this closure's env field.
			call_result = ResolveTruthValue (((Environment)state[0]).adjoin ( (Frame)BindFirstValue ((Compound)arg, (Environment)state[0], (Globals)state[1]).getHead () ), (Globals)state[1]);
			break;
			case 13:
			InternalFunction.addjoinresult = env.adjoin ( (Frame)arg.getHead () );
			call_result = ApplyNestedLookup (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
			case 12:
			InternalFunction.addjoinresult = env.adjoin ( (Frame)arg.getHead () );
			call_result = ApplyListLookup (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
			case 11:
			InternalFunction.addjoinresult = env.adjoin ( (Frame)arg.getHead () );
			call_result = LookupSecondVariable (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
			case 10:
			call_result = ProcessTripleSequence (((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 9:
			call_result = BindTripleSegment ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 8:
			InternalFunction.addjoinresult = env.adjoin ( (Frame)arg.getHead () );
			call_result = ApplyPairLookup (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
			case 7:
			InternalFunction.addjoinresult = env.adjoin ( (Frame)arg.getHead () );
			call_result = LookupLastVariable (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
			case 6:
			call_result = ProcessDoubleSequence (((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 5:
			call_result = ProcessSingleOperandBody ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 4:
			call_result = ProcessMultipleSequence (((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 3:
			call_result = BindSingleSegment ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 2:
			call_result = ProcessSingleSequence (((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 1:
			call_result = ProcessSingleBody (((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 0:
			InternalFunction.addjoinresult = env.adjoin ( (Frame)arg.getHead () );
			call_result = ReturnEmptyCompound (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		}
		return call_result;
	}
	
	/// <summary>
	/// The copy keeps the rule number but captures the given environment; globals is passed as null
	/// because the constructor does not store it.
	/// </summary>
	public override ClosureAtom getcopy (Environment env) {
		return new RuleClosure (closureid, env, null);
	}
}


}
