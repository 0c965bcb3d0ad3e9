/*
 * Builds four closures that rewrite a matched pattern into calls of functions found in the
 * environment; the constructor's id picks which one. apply binds the single argument, and the
 * matching Evaluate*Body method tests it against the patterns for its variant. A match hands the
 * pattern variables to nested apply calls on looked-up symbols. Pattern matching runs through
 * WfeHelper.wfeFunctorCheckExpression and frame streams. Multi-item lists go through flatmap,
 * which comes back into this class via call with a numeric label. Some argument lists are built
 * once and cached on static VbPropertyNames fields, so every instance shares them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
	/// <summary>
	/// One class serves four closures: closureid 3 is the FlatStyle path, 2 is CheckAlign, 1 is
	/// Focus and 0 is TextAlign, in both apply and call.
	/// </summary>
	[System.Serializable]
	public class PairFlow : ClosureAtom
	{


/// <summary>
/// Accepts only a one-element argument list, binding that element to z1228431 in a fresh frame. For
/// example, (x) binds x, while () or (x y) yield the empty stream, which apply treats as a failed
/// bind.
/// </summary>
public Flowable BindFlatStyleArguments (Compound exp, Environment env, Globals globals) {
     Frame cframe = PairFrame.nil;
     if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
	     cframe = cframe
	     .addBinding ( new Binding (SymbolRegistry.z1228431,
		     (Flowable)exp.car ));
	     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable EvaluateFlatStyle (Environment env, Globals globals) {
	return EvaluateFlatStyleBody (env, globals);
}

public Flowable EvaluateFlatStyleBody (Environment env, Globals globals) {
	// The bound argument is the expression that is matched; getHead takes the value out of the
	// lookup result.
	Sexp test = env.lookupVariable (SymbolRegistry.z1228431).getHead ();
	Flowable newFrameStream = null;
	Frame newFrame = PairFrame.nil;
	// FlatStyle has no single-pair form, so only the functor-m228438 list form is tried; a failed
	// match falls through to nil.
	if (!((newFrameStream = MatchFlatStylePairList (test, newFrame, env, globals)) == KStream.theEmptyStream)) {
		env = env.adjoin ((Frame)newFrameStream.getHead ());
		// m228460 is not bound by the matcher, so it comes from the enclosing environment. When it
		// holds Globals.FALSE, the rewrite is skipped and nil is returned.
		if (env.lookupVariable (SymbolRegistry.m228460).getHead () == Globals.FALSE) {
			return Compound.nil;
		}
		// One-element argument lists are created on first use and then reused from VbPropertyNames
		// by every later call and instance.
		Compound flatStyleMember = VbPropertyNames.ReservedCompound101;
		if (flatStyleMember == null) {
			flatStyleMember = new Compound ((Sexp)VbPropertyNames.FlatStyleMemberName, (Compound)Compound.nil);
			VbPropertyNames.ReservedCompound101 = flatStyleMember;
		}
		Compound flatStyleSystem = VbPropertyNames.ReservedCompound100;
		if (flatStyleSystem == null) {
			flatStyleSystem = new Compound ((Sexp)VbPropertyNames.FlatStyleSystemName, (Compound)Compound.nil);
			VbPropertyNames.ReservedCompound100 = flatStyleSystem;
		}
		// Evaluates z1228439( m228400( z1228401(z1228365), m228402(FlatStyleMember) ),
		// m228402(FlatStyleSystem) ). Each x.crossCons(nil) builds the one-item list (x), and
		// a.crossCons(b.crossCons(nil)) builds (a b). The innermost calls run first.
		return 
			env
.lookupVariable (SymbolRegistry.z1228439)
		.apply (
			env
.lookupVariable (SymbolRegistry.m228400)
			.apply (
				env
.lookupVariable (SymbolRegistry.z1228401)
				.apply (
					env
.lookupVariable (SymbolRegistry.z1228365)
					.crossCons (
						(Flowable)Compound.nil), 
						null, 
						globals)
				.crossCons (
					env
.lookupVariable (SymbolRegistry.m228402)
					.apply (
						flatStyleMember, 
						null, 
						globals)
					.crossCons (
						(Flowable)Compound.nil)), 
						null, 
						globals)
			.crossCons (
				env
.lookupVariable (SymbolRegistry.m228402)
				.apply (
					flatStyleSystem, 
					null, 
					globals)
				.crossCons (
					(Flowable)Compound.nil)), 
					null, 
					globals);
	}
	else {
		return Compound.nil;
	}
}

/// <summary>
/// Succeeds only when exp is headed by functor m228438. The returned compound's cdr, meaning the
/// items after the functor, is passed on for item matching.
/// </summary>
public Flowable MatchFlatStylePairList (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.m228438)) != null) {
		return MatchFlatStylePairListItems (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchFlatStylePairListItems (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (!(exp == Compound.nil)) {
		// The first item must be a z1228417 pair. flatmap passes the pair's frame to call with
		// label 3, along with the rest of the list, env and globals, so BindFlatStyleTail runs
		// second. An empty item list fails at once.
		return MatchFlatStylePair (exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{ exp.cdr, env, globals}));
	}
	else {
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// The rest of the list must hold exactly one item, which is added to the pair's frame as z1228453.
/// The full list form is therefore functor m228438 followed by exactly two items.
/// </summary>
public Flowable BindFlatStyleTail (Compound exp, Frame cframe, Environment env, Globals globals) {
     if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
	     cframe = cframe
	     .addBinding ( new Binding (SymbolRegistry.z1228453,
		     (Flowable)exp.car ));
	     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchFlatStylePair (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.z1228417)) != null) {
		return BindFlatStylePair (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindFlatStylePair (Compound exp, Frame cframe, Environment env, Globals globals) {
	// Requires exactly two elements after the functor. The first is bound to z1228365 and the
	// second to m228414; any other length fails the match.
	if (exp.Length () == 2) {
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.z1228365,
	     (Flowable)exp.car ));
     exp = exp.cdr;
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.m228414,
	     (Flowable)exp.car ));
     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Uses the same single-argument binding rule as the other three variants.
/// </summary>
public Flowable BindCheckAlignArguments (Compound exp, Environment env, Globals globals) {
     Frame cframe = PairFrame.nil;
     if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
	     cframe = cframe
	     .addBinding ( new Binding (SymbolRegistry.z1228431,
		     (Flowable)exp.car ));
	     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable EvaluateCheckAlign (Environment env, Globals globals) {
	return EvaluateCheckAlignBody (env, globals);
}

public Flowable EvaluateCheckAlignBody (Environment env, Globals globals) {
	Sexp test = env.lookupVariable (SymbolRegistry.z1228431).getHead ();
	Flowable newFrameStream = null;
	Frame newFrame = PairFrame.nil;
	// The bare z1228417 pair is tried before the list form. Its frame binds z1228365 and m228414
	// for the call below.
	if (!((newFrameStream = MatchCheckAlignPair (test, newFrame, env, globals)) == KStream.theEmptyStream)) {
		env = env.adjoin ((Frame)newFrameStream.getHead ());
		// Evaluates m228644(z1228365, CheckAlignMemberName), a two-item argument list.
		return 
			env
.lookupVariable (SymbolRegistry.m228644)
			.apply (
				env
.lookupVariable (SymbolRegistry.z1228365)
				.crossCons (
					((Sexp)VbPropertyNames.CheckAlignMemberName).crossCons ((Flowable)Compound.nil)), 
					null, 
					globals);
	}
	else {
		// Tried only when the single pair did not match. This frame also carries z1228567, the
		// list's trailing item bound by BindCheckAlignTail.
		if (!((newFrameStream = MatchCheckAlignPairList (test, newFrame, env, globals)) == KStream.theEmptyStream)) {
			env = env.adjoin ((Frame)newFrameStream.getHead ());
			// Evaluates m228651 with three arguments: z1228365, z1228567 and CheckAlignMemberName.
			return 
				env
.lookupVariable (SymbolRegistry.z1228651)
				.apply (
					env
.lookupVariable (SymbolRegistry.z1228365)
					.crossCons (
						env
.lookupVariable (SymbolRegistry.z1228567)
						.crossCons (
							((Sexp)VbPropertyNames.CheckAlignMemberName).crossCons ((Flowable)Compound.nil))), 
							null, 
							globals);
		}
		else {
			// Neither form matched, so nil is returned rather than the empty stream.
			return Compound.nil;
		}
	}
}

public Flowable MatchCheckAlignPairList (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.m228438)) != null) {
		return MatchCheckAlignPairListItems (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchCheckAlignPairListItems (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (!(exp == Compound.nil)) {
		// Label 2 routes the continuation to BindCheckAlignTail.
		return MatchCheckAlignListPair (exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{ exp.cdr, env, globals}));
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindCheckAlignTail (Compound exp, Frame cframe, Environment env, Globals globals) {
     // Binds the trailing item as z1228567, unlike the FlatStyle and Focus tails, which use
     // z1228453; the CheckAlign body reads it under this name.
     if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
	     cframe = cframe
	     .addBinding ( new Binding (SymbolRegistry.z1228567,
		     (Flowable)exp.car ));
	     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchCheckAlignListPair (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.z1228417)) != null) {
		return BindCheckAlignListPair (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindCheckAlignListPair (Compound exp, Frame cframe, Environment env, Globals globals) {
	// Same two-element rule as every pair binder in this class: the first element goes to z1228365
	// and the second to m228414.
	if (exp.Length () == 2) {
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.z1228365,
	     (Flowable)exp.car ));
     exp = exp.cdr;
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.m228414,
	     (Flowable)exp.car ));
     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchCheckAlignPair (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.z1228417)) != null) {
		return BindCheckAlignPair (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindCheckAlignPair (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length () == 2) {
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.z1228365,
	     (Flowable)exp.car ));
     exp = exp.cdr;
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.m228414,
	     (Flowable)exp.car ));
     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindFocusArguments (Compound exp, Environment env, Globals globals) {
     Frame cframe = PairFrame.nil;
     if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
	     cframe = cframe
	     .addBinding ( new Binding (SymbolRegistry.z1228431,
		     (Flowable)exp.car ));
	     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable EvaluateFocus (Environment env, Globals globals) {
	return EvaluateFocusBody (env, globals);
}

public Flowable EvaluateFocusBody (Environment env, Globals globals) {
	Sexp test = env.lookupVariable (SymbolRegistry.z1228431).getHead ();
	Flowable newFrameStream = null;
	Frame newFrame = PairFrame.nil;
	// The single pair is tried before the list form, as in CheckAlign.
	if (!((newFrameStream = MatchFocusPair (test, newFrame, env, globals)) == KStream.theEmptyStream)) {
		env = env.adjoin ((Frame)newFrameStream.getHead ());
		// The FocusedMember argument list is cached in VbPropertyNames.ReservedCompound85 on first
		// use.
		Compound focusedMember = VbPropertyNames.ReservedCompound85;
		if (focusedMember == null) {
			focusedMember = new Compound ((Sexp)VbPropertyNames.FocusedMemberName, (Compound)Compound.nil);
			VbPropertyNames.ReservedCompound85 = focusedMember;
		}
		// Evaluates m228400( z1228401(z1228365), m228402(FocusedMember) ).
		return 
			env
.lookupVariable (SymbolRegistry.m228400)
		.apply (
			env
.lookupVariable (SymbolRegistry.z1228401)
			.apply (
				env
.lookupVariable (SymbolRegistry.z1228365)
				.crossCons (
					(Flowable)Compound.nil), 
					null, 
					globals)
			.crossCons (
				env
.lookupVariable (SymbolRegistry.m228402)
				.apply (
					focusedMember, 
					null, 
					globals)
				.crossCons (
					(Flowable)Compound.nil)), 
					null, 
					globals);
	}
	else {
		// The list form uses PerformClickMember, cached in ReservedCompound84, in place of
		// FocusedMember.
		if (!((newFrameStream = MatchFocusPairList (test, newFrame, env, globals)) == KStream.theEmptyStream)) {
			env = env.adjoin ((Frame)newFrameStream.getHead ());
			Compound performClickMember = VbPropertyNames.ReservedCompound84;
			if (performClickMember == null) {
				performClickMember = new Compound ((Sexp)VbPropertyNames.PerformClickMemberName, (Compound)Compound.nil);
				VbPropertyNames.ReservedCompound84 = performClickMember;
			}
			// The m228400 expression has the same shape as the single-pair case but is wrapped in
			// one more call: z1228399 of it as a one-item list.
			return 
				env
.lookupVariable (SymbolRegistry.z1228399)
			.apply (
				env
.lookupVariable (SymbolRegistry.m228400)
				.apply (
					env
.lookupVariable (SymbolRegistry.z1228401)
					.apply (
						env
.lookupVariable (SymbolRegistry.z1228365)
						.crossCons (
							(Flowable)Compound.nil), 
							null, 
							globals)
					.crossCons (
						env
.lookupVariable (SymbolRegistry.m228402)
						.apply (
							performClickMember, 
							null, 
							globals)
						.crossCons (
							(Flowable)Compound.nil)), 
							null, 
							globals)
				.crossCons (
					(Flowable)Compound.nil), 
					null, 
					globals);
		}
		else {
			return Compound.nil;
		}
	}
}

public Flowable MatchFocusPairList (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.m228438)) != null) {
		return MatchFocusPairListItems (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchFocusPairListItems (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (!(exp == Compound.nil)) {
		// Label 1 routes the continuation to BindFocusTail.
		return MatchFocusListPair (exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{ exp.cdr, env, globals}));
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindFocusTail (Compound exp, Frame cframe, Environment env, Globals globals) {
     if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
	     cframe = cframe
	     .addBinding ( new Binding (SymbolRegistry.z1228453,
		     (Flowable)exp.car ));
	     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchFocusListPair (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.z1228417)) != null) {
		return BindFocusListPair (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindFocusListPair (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length () == 2) {
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.z1228365,
	     (Flowable)exp.car ));
     exp = exp.cdr;
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.m228414,
	     (Flowable)exp.car ));
     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchFocusPair (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.z1228417)) != null) {
		return BindFocusPair (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindFocusPair (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length () == 2) {
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.z1228365,
	     (Flowable)exp.car ));
     exp = exp.cdr;
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.m228414,
	     (Flowable)exp.car ));
     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindTextAlignArguments (Compound exp, Environment env, Globals globals) {
     Frame cframe = PairFrame.nil;
     if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
	     cframe = cframe
	     .addBinding ( new Binding (SymbolRegistry.z1228431,
		     (Flowable)exp.car ));
	     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable EvaluateTextAlign (Environment env, Globals globals) {
	return EvaluateTextAlignBody (env, globals);
}

public Flowable EvaluateTextAlignBody (Environment env, Globals globals) {
	Sexp test = env.lookupVariable (SymbolRegistry.z1228431).getHead ();
	Flowable newFrameStream = null;
	Frame newFrame = PairFrame.nil;
	// The single pair is tried first and yields m228644(z1228365, TextAlignMemberName).
	if (!((newFrameStream = MatchTextAlignPair (test, newFrame, env, globals)) == KStream.theEmptyStream)) {
		env = env.adjoin ((Frame)newFrameStream.getHead ());
		return 
			env
.lookupVariable (SymbolRegistry.m228644)
			.apply (
				env
.lookupVariable (SymbolRegistry.z1228365)
				.crossCons (
					((Sexp)VbPropertyNames.TextAlignMemberName).crossCons ((Flowable)Compound.nil)), 
					null, 
					globals);
	}
	else {
		// The list form adds the trailing value z1228567 to the pattern variables.
		if (!((newFrameStream = MatchTextAlignPairList (test, newFrame, env, globals)) == KStream.theEmptyStream)) {
			env = env.adjoin ((Frame)newFrameStream.getHead ());
			// m228652 is applied to (z1228567, HundredValue). Its head equal to Globals.FALSE
			// picks z1228651(z1228365, z1228567, TextAlignMemberName); any other head picks
			// z1228517 applied to an empty argument list.
			return (
			env
.lookupVariable (SymbolRegistry.m228652)
			.apply (
				env
.lookupVariable (SymbolRegistry.z1228567)
				.crossCons (
					((Sexp)VbPropertyNames.HundredValue).crossCons ((Flowable)Compound.nil)), 
					null, 
					globals).getHead () 
				== Globals.FALSE ?
				env
.lookupVariable (SymbolRegistry.z1228651)
				.apply (
					env
.lookupVariable (SymbolRegistry.z1228365)
					.crossCons (
						env
.lookupVariable (SymbolRegistry.z1228567)
						.crossCons (
							((Sexp)VbPropertyNames.TextAlignMemberName).crossCons ((Flowable)Compound.nil))), 
							null, 
							globals) :
				env
.lookupVariable (SymbolRegistry.z1228517)
			.apply (
				(Compound)Compound.nil, 
				null, 
				globals));
		}
		else {
			// Neither form matched, so the result is nil.
			return Compound.nil;
		}
	}
}

public Flowable MatchTextAlignPairList (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.m228438)) != null) {
		return MatchTextAlignPairListItems (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchTextAlignPairListItems (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (!(exp == Compound.nil)) {
		// Label 0 routes the continuation to BindTextAlignTail.
		return MatchTextAlignListPair (exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{ exp.cdr, env, globals}));
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindTextAlignTail (Compound exp, Frame cframe, Environment env, Globals globals) {
     // Binds the trailing item as z1228567, which the TextAlign list branch reads.
     if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
	     cframe = cframe
	     .addBinding ( new Binding (SymbolRegistry.z1228567,
		     (Flowable)exp.car ));
	     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchTextAlignListPair (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.z1228417)) != null) {
		return BindTextAlignListPair (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindTextAlignListPair (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length () == 2) {
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.z1228365,
	     (Flowable)exp.car ));
     exp = exp.cdr;
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.m228414,
	     (Flowable)exp.car ));
     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchTextAlignPair (Sexp exp, Frame cframe, Environment env, Globals globals) {
	Sexp exp2 = null;
	if ((exp2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolRegistry.z1228417)) != null) {
		return BindTextAlignPair (((Compound)exp2).cdr, cframe, env, globals);
	}
	else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindTextAlignPair (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length () == 2) {
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.z1228365,
	     (Flowable)exp.car ));
     exp = exp.cdr;
     cframe = cframe
     .addBinding ( new Binding (SymbolRegistry.m228414,
	     (Flowable)exp.car ));
     return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}

         /// <summary>
         /// Resumes a flatmap continuation. label chooses the tail binder, and arg is the frame
         /// from the pair match. state holds the remaining items, env and globals, in the order the
         /// *PairListItems methods store them. An unknown label returns null.
         /// </summary>
         public override Flowable call (int label, object[] state, Sexp arg) {
		Flowable ret = null;
		switch (label) {
case 3:
ret = BindFlatStyleTail ((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 2:
ret = BindCheckAlignTail ((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 1:
ret = BindFocusTail ((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 0:
ret = BindTextAlignTail ((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}
return ret;
         }

	/// <summary>
	/// Set once by the constructor; picks the variant in apply. The tail labels in call use the
	/// same numbers.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// The globals argument is not stored; only the environment goes to the base class.
	/// </summary>
	public PairFlow (int cid, Environment env, Globals globals) : base (env) {
		closureid = cid;
	}

         /// <summary>
         /// Binds args, then runs the chosen variant in env extended with the new frame. exp is
         /// used only when binding fails. An id outside 0 to 3 leaves exp2 null, so this fallback
         /// is skipped and null is returned.
         /// </summary>
         public override Flowable apply (Compound args, Flowable exp, Globals globals) {
         Flowable ret = null;
	 Flowable exp2 = null;
switch (closureid) {
case 3:
exp2 = BindFlatStyleArguments (args, env, globals);
if (!(exp2 == KStream.theEmptyStream)) {
	ret = EvaluateFlatStyle (env.adjoin ((Frame)exp2.getHead ()), globals);
}
break;
case 2:
exp2 = BindCheckAlignArguments (args, env, globals);
if (!(exp2 == KStream.theEmptyStream)) {
	ret = EvaluateCheckAlign (env.adjoin ((Frame)exp2.getHead ()), globals);
}
break;
case 1:
exp2 = BindFocusArguments (args, env, globals);
if (!(exp2 == KStream.theEmptyStream)) {
	ret = EvaluateFocus (env.adjoin ((Frame)exp2.getHead ()), globals);
}
break;
case 0:
exp2 = BindTextAlignArguments (args, env, globals);
if (!(exp2 == KStream.theEmptyStream)) {
	ret = EvaluateTextAlign (env.adjoin ((Frame)exp2.getHead ()), globals);
}
break;
}
// When the arguments do not bind, z1228387 gives the empty stream and any other symbol is returned
// as is. Every other expression raises OutOfTheLanguageException.
if (exp2 == KStream.theEmptyStream) {
      if (exp == SymbolRegistry.z1228387) {
        ret = KStream.theEmptyStream;
      } else {
          if (exp is SymbolAtom) {
            ret = exp;
          } else {
	      throw new OutOfTheLanguageException (exp);
          }
      }
  }

	
         return ret;
         }  /* apply */


         /// <summary>
         /// Keeps closureid and swaps in the given environment; null is passed for globals because
         /// the constructor never reads it.
         /// </summary>
         public override ClosureAtom getcopy (Environment env) {
		return new PairFlow (closureid,env,null);
	}
	}
}
