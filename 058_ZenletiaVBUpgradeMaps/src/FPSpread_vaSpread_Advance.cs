/*
 * Rewrites a matched expression into a quoted list that carries the event name "Advance", running
 * as a closure inside the Kablok evaluator. apply binds the incoming arguments to the pattern
 * variable xxxx.z14327, and z14329 then tries two rules in a fixed order on the head of that
 * binding. Each rule checks the expression's functor against a shared constant (xxxx.m4332 or
 * xxxx.m4338) and requires that no arguments follow it. The first rule to succeed applies the
 * function bound to xxxx.z14333 to a quoted list. When neither succeeds, an empty compound comes
 * back.
 */
#pragma warning disable 1591,1573,1572,168
namespace Zenletia.VBUpgrade.Maps {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    /// <summary>
    /// These attributes only silence code-analysis naming and complexity rules for the class; they
    /// have no effect at run time.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704", Justification="Non restructured mice.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501", Justification="Non restructured mice.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716", Justification="Conflicts with Visual Basic.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707", Justification="Non restructured mice.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="Non restructured mice.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="Non restructured mice.")]
    
    [System.Serializable]
    	public class FPSpread_vaSpread_Advance: ClosureAtom {
    		/// <summary>
    		/// The captured environment goes to ClosureAtom, and apply reads it back through the
    		/// inherited env when it binds the arguments.
    		/// </summary>
    		public FPSpread_vaSpread_Advance(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) { }
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="Non restructured mice.")]
    		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    		Environment m = null;
    		// mmpat matches the argument list against the pattern xxxx.z14327 in the closure's
    		// environment; z14329 searches the environment it returns, not the closure's own.
    		m = MUtils.mmpat(xxxx.z14327, args, env);
    		return z14329(m, globals);
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable z14329(Environment env, Globals globals) {
    		// Only the head of the value bound to xxxx.z14327 is examined; anything after it in
    		// that binding plays no part in choosing a rule.
    		Sexp head = env.lookupVariable(xxxx.z14327).getHead();
    		Flowable result = null;
    		// Both rules start from the empty frame, and because their tail checks hand that frame
    		// back unchanged, a success contributes no new bindings.
    		Frame cframe_ = PairFrame.nil;
    		// KStream.theEmptyStream is the failure marker, compared by reference; a head accepted
    		// here never reaches the second rule.
    		if((result = z14331(head, cframe_, env, globals)) == KStream.theEmptyStream) { 
    		} else {
    			env = env.adjoin((Frame)result.getHead());
    			// Each quoted atom is crossConsed onto the list built after it, giving five
    			// elements ended by Compound.nil: xxxx.m4334, "Advance", "object",
    			// "FarPoint.Win.Spread.AdvanceEventArgs" and xxxx.z14335.
    			return env.lookupVariable(xxxx.z14333).apply((Sexp)new QuotedAtom((Sexp)xxxx.m4334).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("Advance")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("object")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("FarPoint.Win.Spread.AdvanceEventArgs")).crossCons((Sexp)new QuotedAtom((Sexp)xxxx.z14335).crossCons((Flowable)Compound.nil))))), null, globals);
    		}
    		// Reached only after the first rule fails; it applies the same shape check with the
    		// other functor constant.
    		if((result = z14337(head, cframe_, env, globals)) == KStream.theEmptyStream) { 
    		} else {
    			env = env.adjoin((Frame)result.getHead());
    			// This branch yields a three-element list, xxxx.z14339, "Advance" and xxxx.m4340,
    			// without the type strings.
    			return env.lookupVariable(xxxx.z14333).apply((Sexp)new QuotedAtom((Sexp)xxxx.z14339).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("Advance")).crossCons((Sexp)new QuotedAtom((Sexp)xxxx.m4340).crossCons((Flowable)Compound.nil))), null, globals);
    		}
    		result = PairFrame.nil;
    		// With no rule matching, the caller receives Compound.nil, not the failure stream.
    		return Compound.nil;
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable z14337(Sexp exp, Frame cframe, Environment env, Globals globals) {
    		// A null from wfeFunctorCheckExpression means exp does not carry the functor
    		// xxxx.m4338; otherwise its result is treated as a Compound.
    		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4338)) != null) {
    			// The cdr holds whatever follows the functor, and m4336 decides on it alone.
    			return m4336(((Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable m4336(Compound exp, Frame cframe, Environment env, Globals globals) {
    		// Only an empty tail passes. For example, a bare functor returns cframe, while a
    		// functor followed by one argument fails the rule.
    		if(exp == Compound.nil) {
    			return cframe;
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable z14331(Sexp exp, Frame cframe, Environment env, Globals globals) {
    		// Same check as z14337 but against xxxx.m4332, which is the functor of the first rule.
    		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4332)) != null) {
    			return m4330(((Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable m4330(Compound exp, Frame cframe, Environment env, Globals globals) {
    		// Any argument after the functor makes this rule fail, and evaluation moves on to the
    		// second rule.
    		if(exp == Compound.nil) {
    			return cframe;
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    }
}
