/*
 * Matches s-expressions against fixed shapes. Each method takes an expression, the current frame,
 * an environment and globals, and returns a Flowable: the incoming frame unchanged when the shape
 * matches, and KStream.theEmptyStream when it does not. Form methods test the head with
 * WfeHelper.wfeFunctorCheckExpression against a SymbolCatalog symbol, then hand the part after the
 * head to an Args method, which checks arity and, for one-argument shapes, compares that argument
 * with equalp against a VbNameMappings constant. Segment forms unwrap a SegmentAtom and interleave
 * an eager guard with a GenericPromise that names its work by a numeric id. Nested forms flatmap
 * the stream from a head match into a GenericInternalFunction. env and globals are never inspected
 * here, only forwarded or packed into parameter arrays.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
	using System;
	public partial class ClosureFormEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    	/// <summary>
    	/// Succeeds only for an AmpInteger-headed form with no arguments. The helper's result is
    	/// stored back into exp, which is a local parameter, so the caller's reference is
    	/// unaffected. A non-null result is cast to Compound, so any other non-null type would
    	/// throw InvalidCastException, and its cdr is the argument list that EvaluateEmptyArgs
    	/// checks.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null) {
return EvaluateEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
// A wrong head is reported as the empty stream, not as an exception, so callers treat it as no
// match in the same way as a failed argument check.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Zero-argument check by reference against the Compound.nil sentinel. Any argument list with at
/// least one element returns the empty stream, so (AmpInteger) matches and (AmpInteger x) does not.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Matches an AmpDblValue-headed form whose single argument is equalp to
/// VbNameMappings.ElevenHashText.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null) {
return EvaluateSingleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// The negated OR means that the list is non-empty, has no second cell, and its first element
/// equals ElevenHashText. For example, (k) with k equalp the constant returns cframe, while ()
/// fails the nil test, (k j) fails because cdr is not nil, and (z) fails equalp. Because ||
/// short-circuits, car and cdr are never read on the nil sentinel.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (!(
exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
 ||  !(exp.car.equalp(VbNameMappings.ElevenHashText))
)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Matches an AmpSngValue-headed form whose single argument is equalp to ElevenText.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuotedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null) {
return EvaluateQuotedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Same one-element shape as EvaluateSingleArgs, but it tests against ElevenText, so the
/// AmpSngValue head and the AmpDblValue head accept different constants.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuotedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (!(
exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
 ||  !(exp.car.equalp(VbNameMappings.ElevenText))
)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Uses a runtime type test instead of a functor check. Only a SegmentAtom proceeds, and its
/// segmentValue() compound is then treated as an argument list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
return EvaluateSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Requires the segment to hold exactly one element, and it is that element, not the list, that
/// goes on to EvaluateInterleavedForm. A segment (a) passes a on, while () or (a b) return the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (!(
exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
)) {
return EvaluateInterleavedForm(exp.car, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Builds two alternatives for the same element. EvaluateGuardFormB runs immediately, while the
/// second alternative is wrapped in a GenericPromise holding this evaluator, id 54 and the original
/// arguments. The two are joined with interleave.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

		// Holds the incoming frame so that the promise receives cframe itself rather than anything
		// derived from the guard's result.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frametovar0 = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlvar0 = null;
        controlvar0=EvaluateGuardFormB(exp, cframe, env, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlvar1 = controlvar0;
        ClosureFormEvaluator fvar4step2controlvar2mod3 = this;
		// This number is the only thing that says which evaluation the promise runs; none of the
		// methods here read it, so changing it silently changes the second alternative.
		int fvar4step2controlvar2mod3id = 54;
		// Argument order is exp, frame, env, globals, the same order as the parameters of every
		// method here.
		Object[] fvar4step2controlvar2mod3param = new Object[] {exp, frametovar0, env, globals};
// The guard's stream is the receiver and the promise the argument, so the guard alternative is
// computed eagerly and the promised one only on demand.
controlvar1 = controlvar1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fvar4step2controlvar2mod3, fvar4step2controlvar2mod3id, fvar4step2controlvar2mod3param));
return controlvar1;
	}
/// <summary>
/// Pass-through to EvaluateNestedForm with identical arguments; it adds no check of its own.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWrappedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return EvaluateNestedForm(exp, cframe, env, globals); 	}
/// <summary>
/// Pass-through to EvaluateConditionForm with identical arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return EvaluateConditionForm(exp, cframe, env, globals); 	}
/// <summary>
/// Pass-through to EvaluateRepeatForm with identical arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltFormB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return EvaluateRepeatForm(exp, cframe, env, globals); 	}
/// <summary>
/// Compares the whole expression, not a head and arguments: exp itself must be equalp to TenText.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// equalp is invoked on exp, so exp must not be null here.
if (! exp.equalp(VbNameMappings.TenText))  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else return cframe;

}

/// <summary>
/// Same whole-expression test as EvaluateGuardForm, but against TenInt; this is the eager
/// alternative in EvaluateInterleavedForm.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardFormB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (! exp.equalp(VbNameMappings.TenInt))  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else return cframe;

}

/// <summary>
/// Matches an AmpCoerce-headed form and passes its whole argument list, of any length, to
/// EvaluateFlatmapArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null) {
return EvaluateFlatmapArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Sends the first argument through EvaluateFlatmapHead and chains the remaining arguments with
/// flatmap into a GenericInternalFunction with id 50. Unlike the promise in
/// EvaluateInterleavedForm, its parameter array holds no frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatmapArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// With no arguments at all, the form fails at once without calling the head check.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlvar5 = EvaluateFlatmapHead(exp.car, cframe, env, globals);
		ClosureFormEvaluator fvar9step2controlvar7mod3 = this;
		int fvar9step2controlvar7mod3id = 50;
		// Only the tail is packed, because the head has already been consumed: for arguments (a b
		// c) the function receives (b c).
		Object[] fvar9step2controlvar7mod3param = new Object[] {exp.cdr, env, globals};
controlvar5 = controlvar5.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fvar9step2controlvar7mod3, fvar9step2controlvar7mod3id, fvar9step2controlvar7mod3param));
return controlvar5;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// One-argument check against TenText, the same test as EvaluateRepeatArgs. It takes an argument
/// list whose only element must match, whereas EvaluateGuardForm compares a bare expression.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (!(
exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
 ||  !(exp.car.equalp(VbNameMappings.TenText))
)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// The first AmpCoerce argument must itself be an AmpInteger-headed form with no arguments. Any
/// other first argument gives flatmap an empty stream to start from.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatmapHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null) {
return EvaluateNilArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Same zero-argument test as EvaluateEmptyArgs: only the nil sentinel passes.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNilArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Matches an AmpDblValue-headed form whose single argument is equalp to TenHashText.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null) {
return EvaluateConditionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// One argument equalp to TenHashText. For example, (TenHashText extra) fails on the cdr test
/// before equalp is ever called.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (!(
exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
 ||  !(exp.car.equalp(VbNameMappings.TenHashText))
)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Matches an AmpSngValue-headed form whose single argument is equalp to TenText.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRepeatForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null) {
return EvaluateRepeatArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Same one-element shape as the other Args checks, tested against TenText.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRepeatArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (!(
exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
 ||  !(exp.car.equalp(VbNameMappings.TenText))
)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Mirrors EvaluateSegmentForm, unwrapping a SegmentAtom, but continues into the B chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentFormB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
return EvaluateSegmentArgsB(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Exactly one element is required, and that element goes on to EvaluateInterleavedFormB; an empty
/// or longer segment fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentArgsB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (!(
exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
)) {
return EvaluateInterleavedFormB(exp.car, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Same construction as EvaluateInterleavedForm. The eager guard is EvaluateKeywordGuardB, tested
/// against NineInt, and the promise carries id 49 with the four arguments in the same order.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedFormB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

		// Keeps the incoming frame for the promise, for the same reason as in
		// EvaluateInterleavedForm.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frametovar4 = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlvar4 = null;
        controlvar4=EvaluateKeywordGuardB(exp, cframe, env, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlvar5 = controlvar4;
        ClosureFormEvaluator fvar8step2controlvar6mod3 = this;
		int fvar8step2controlvar6mod3id = 49;
		Object[] fvar8step2controlvar6mod3param = new Object[] {exp, frametovar4, env, globals};
controlvar5 = controlvar5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fvar8step2controlvar6mod3, fvar8step2controlvar6mod3id, fvar8step2controlvar6mod3param));
return controlvar5;
	}
/// <summary>
/// Pass-through to EvaluateNestedFormB with identical arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWrappedFormB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return EvaluateNestedFormB(exp, cframe, env, globals); 	}
/// <summary>
/// Pass-through to EvaluateFormC with identical arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltFormC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return EvaluateFormC(exp, cframe, env, globals); 	}
/// <summary>
/// Pass-through to EvaluateFormD with identical arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltFormD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return EvaluateFormD(exp, cframe, env, globals); 	}
/// <summary>
/// Whole-expression test: exp itself must be equalp to NineText, and exp must not be null.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateKeywordGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (! exp.equalp(VbNameMappings.NineText))  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else return cframe;

}

/// <summary>
/// Whole-expression test against NineInt; this is the eager alternative in
/// EvaluateInterleavedFormB.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateKeywordGuardB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (! exp.equalp(VbNameMappings.NineInt))  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else return cframe;

}

/// <summary>
/// Matches an AmpCoerce-headed form and passes its argument list to EvaluateFlatmapArgsB.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedFormB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null) {
return EvaluateFlatmapArgsB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// The head goes through EvaluateFlatmapHeadB, and the tail is chained with flatmap into a
/// GenericInternalFunction with id 45. An empty argument list fails immediately.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatmapArgsB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlvar8 = EvaluateFlatmapHeadB(exp.car, cframe, env, globals);
		ClosureFormEvaluator fvar12step2controlvar10mod3 = this;
		int fvar12step2controlvar10mod3id = 45;
		// As in EvaluateFlatmapArgs, only the remaining arguments, env and globals are packed,
		// with no frame.
		Object[] fvar12step2controlvar10mod3param = new Object[] {exp.cdr, env, globals};
controlvar8 = controlvar8.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fvar12step2controlvar10mod3, fvar12step2controlvar10mod3id, fvar12step2controlvar10mod3param));
return controlvar8;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// One-argument check against NineText, taking a list rather than the bare expression that
/// EvaluateKeywordGuard compares.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardArgsB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (!(
exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
 ||  !(exp.car.equalp(VbNameMappings.NineText))
)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// The first argument must be an AmpInteger-headed form with no arguments, checked by
/// EvaluateNilCheckArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatmapHeadB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null) {
return EvaluateNilCheckArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Zero-argument test: only the nil sentinel returns cframe.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNilCheckArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Matches an AmpDblValue-headed form and checks its arguments with EvaluateSingleArgC.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null) {
return EvaluateSingleArgC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// One argument equalp to NineHashText. () fails on the nil test, and a two-element list fails on
/// cdr before equalp runs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if (!(
exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
 ||  !(exp.car.equalp(VbNameMappings.NineHashText))
)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}

/// <summary>
/// Matches an AmpSngValue-headed form and hands the argument list after the head to
/// EvaluateSingleArgD; any other head returns the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null) {
return EvaluateSingleArgD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

}
    }
}
