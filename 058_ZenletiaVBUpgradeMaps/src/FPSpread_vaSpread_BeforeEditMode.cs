/*
 * Rewrites a matched expression into a quoted list that carries the event name "EditModeStarting",
 * running as a closure in the Kablok evaluator. apply binds the arguments to the pattern variable
 * xxxx.z14327, and z14345 then tests the head of that binding against two rules in order. The
 * first rule is z14347 with m4346, and the second is m4350 with z14349. Each rule requires a
 * specific functor constant and an empty argument tail. A success applies the function bound to
 * xxxx.z14333 to a quoted list, and a double failure returns an empty compound.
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
    /// These suppressions affect only analyzer output for the class, not its behaviour.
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
    	public class FPSpread_vaSpread_BeforeEditMode: ClosureAtom {
    		/// <summary>
    		/// The environment handed to ClosureAtom is the one apply later uses as the scope for
    		/// pattern binding.
    		/// </summary>
    		public FPSpread_vaSpread_BeforeEditMode(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) { }
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="Non restructured mice.")]
    		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    		Environment m = null;
    		// The environment returned by mmpat, holding the binding for xxxx.z14327, is the one
    		// z14345 searches.
    		m = MUtils.mmpat(xxxx.z14327, args, env);
    		return z14345(m, globals);
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable z14345(Environment env, Globals globals) {
    		// Rule selection depends only on this head; any further content of the binding is not
    		// looked at.
    		Sexp head = env.lookupVariable(xxxx.z14327).getHead();
    		Flowable result = null;
    		// The rules' tail checks return this frame untouched, so a successful match adds no
    		// bindings to env.
    		Frame cframe_ = PairFrame.nil;
    		// The xxxx.m4332 rule is tried first; if it accepts the head, the second rule is never
    		// evaluated.
    		if((result = z14347(head, cframe_, env, globals)) == KStream.theEmptyStream) { 
    		} else {
    			env = env.adjoin((Frame)result.getHead());
    			// A five-element quoted list is built by crossConsing each quoted atom onto the
    			// rest: xxxx.m4334, "EditModeStarting", "object",
    			// "FarPoint.Win.Spread.EditModeStartingEventArgs" and xxxx.m4348, ended by
    			// Compound.nil.
    			return env.lookupVariable(xxxx.z14333).apply((Sexp)new QuotedAtom((Sexp)xxxx.m4334).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("EditModeStarting")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("object")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("FarPoint.Win.Spread.EditModeStartingEventArgs")).crossCons((Sexp)new QuotedAtom((Sexp)xxxx.m4348).crossCons((Flowable)Compound.nil))))), null, globals);
    		}
    		// The fallback rule, tried only when the first returns KStream.theEmptyStream.
    		if((result = m4350(head, cframe_, env, globals)) == KStream.theEmptyStream) { 
    		} else {
    			env = env.adjoin((Frame)result.getHead());
    			// The shorter form has three elements: xxxx.z14339, "EditModeStarting" and
    			// xxxx.m4340.
    			return env.lookupVariable(xxxx.z14333).apply((Sexp)new QuotedAtom((Sexp)xxxx.z14339).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("EditModeStarting")).crossCons((Sexp)new QuotedAtom((Sexp)xxxx.m4340).crossCons((Flowable)Compound.nil))), null, globals);
    		}
    		result = PairFrame.nil;
    		// When neither rule applies, the empty compound is returned as the result, not the
    		// failure stream.
    		return Compound.nil;
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable m4350(Sexp exp, Frame cframe, Environment env, Globals globals) {
    		// A null result from the functor check means exp does not start with xxxx.m4338; any
    		// other result is cast to Compound to reach its arguments.
    		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4338)) != null) {
    			return z14349(((Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable z14349(Compound exp, Frame cframe, Environment env, Globals globals) {
    		// The rule demands no arguments after the functor. For example, a tail of one element
    		// yields KStream.theEmptyStream, while an empty tail yields cframe as given.
    		if(exp == Compound.nil) {
    			return cframe;
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable z14347(Sexp exp, Frame cframe, Environment env, Globals globals) {
    		// Checks for the first rule's functor, xxxx.m4332; on failure z14345 falls through to
    		// m4350.
    		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4332)) != null) {
    			return m4346(((Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    		
    		
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Non restructured mice.")]
    		public Flowable m4346(Compound exp, Frame cframe, Environment env, Globals globals) {
    		// Like z14349, this passes only on an empty tail and returns the incoming frame
    		// unchanged.
    		if(exp == Compound.nil) {
    			return cframe;
    		} else {
    			return KStream.theEmptyStream;
    		}
    	}
    }
}
