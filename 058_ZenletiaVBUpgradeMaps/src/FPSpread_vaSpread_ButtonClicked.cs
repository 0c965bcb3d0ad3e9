/*
 * Rewrites a matched expression into a quoted list that carries the event name "ButtonClicked",
 * running as a closure in the Kablok evaluator. apply binds the arguments to the pattern variable
 * xxxx.z14327, and z14355 then checks the head of that binding against two rules. The first rule
 * is z14357 with m4356, and the second is m4360 with z14359. Both rules require a specific functor
 * constant and no following arguments. The first success applies the function bound to xxxx.z14333
 * to a quoted list, and otherwise an empty compound is returned.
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
    /// Code-analysis naming and complexity warnings are silenced for the class; nothing here
    /// changes behaviour.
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
    	public class FPSpread_vaSpread_ButtonClicked: ClosureAtom {
    		/// <summary>
    		/// The captured environment is kept by ClosureAtom and used by apply as the scope for
    		/// binding the argument pattern.
    		/// </summary>
    		public FPSpread_vaSpread_ButtonClicked(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) { }
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="Non restructured mice.")]
    		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    		Environment m = null;
    		// mmpat binds the arguments to the pattern xxxx.z14327, and the resulting environment
    		// is the only one z14355 looks up in.
    		m = MUtils.mmpat(xxxx.z14327, args, env);
    		return z14355(m, globals);
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable z14355(Environment env, Globals globals) {
    		// Just the head of the bound value is matched; later parts of the binding are ignored
    		// by both rules.
    		Sexp head = env.lookupVariable(xxxx.z14327).getHead();
    		Flowable result = null;
    		// Starting from the empty frame, a successful rule returns that same frame, so
    		// adjoining it adds no bindings.
    		Frame cframe_ = PairFrame.nil;
    		// Order matters: the xxxx.m4332 rule wins whenever it accepts the head, and the second
    		// rule is not consulted.
    		if((result = z14357(head, cframe_, env, globals)) == KStream.theEmptyStream) { 
    		} else {
    			env = env.adjoin((Frame)result.getHead());
    			// The five quoted elements, linked by crossCons and ended by Compound.nil, are
    			// xxxx.m4334, "ButtonClicked", "object",
    			// "FarPoint.Win.Spread.EditorNotifyEventArgs" and xxxx.m4358.
    			return env.lookupVariable(xxxx.z14333).apply((Sexp)new QuotedAtom((Sexp)xxxx.m4334).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("ButtonClicked")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("object")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("FarPoint.Win.Spread.EditorNotifyEventArgs")).crossCons((Sexp)new QuotedAtom((Sexp)xxxx.m4358).crossCons((Flowable)Compound.nil))))), null, globals);
    		}
    		// The second rule runs only when the first has returned KStream.theEmptyStream.
    		if((result = m4360(head, cframe_, env, globals)) == KStream.theEmptyStream) { 
    		} else {
    			env = env.adjoin((Frame)result.getHead());
    			// The three-element form ends with xxxx.z14361 where the other two event rewrites
    			// use xxxx.m4340.
    			return env.lookupVariable(xxxx.z14333).apply((Sexp)new QuotedAtom((Sexp)xxxx.z14339).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("ButtonClicked")).crossCons((Sexp)new QuotedAtom((Sexp)xxxx.z14361).crossCons((Flowable)Compound.nil))), null, globals);
    		}
    		result = PairFrame.nil;
    		// If no rule matched, Compound.nil is the value handed back to the caller of apply.
    		return Compound.nil;
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable m4360(Sexp exp, Frame cframe, Environment env, Globals globals) {
    		// A null from the functor check rejects exp; otherwise the result is treated as a
    		// Compound so that its cdr can be passed on.
    		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4338)) != null) {
    			return z14359(((Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable z14359(Compound exp, Frame cframe, Environment env, Globals globals) {
    		// Accepts an empty tail only. For example, a bare functor returns cframe, and a
    		// functor followed by arguments returns the failure stream.
    		if(exp == Compound.nil) {
    			return cframe;
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable z14357(Sexp exp, Frame cframe, Environment env, Globals globals) {
    		// Tests for xxxx.m4332, the first rule's functor; a non-null result goes on to the
    		// tail check in m4356.
    		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4332)) != null) {
    			return m4356(((Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable m4356(Compound exp, Frame cframe, Environment env, Globals globals) {
    		// Any argument after the functor fails the rule, and an empty tail passes the frame
    		// back as it came.
    		if(exp == Compound.nil) {
    			return cframe;
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    }
}
