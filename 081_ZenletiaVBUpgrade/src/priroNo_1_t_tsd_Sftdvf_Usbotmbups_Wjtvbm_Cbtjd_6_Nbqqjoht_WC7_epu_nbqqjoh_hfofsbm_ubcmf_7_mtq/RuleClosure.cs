/*
 * Holds two pattern-directed rules in one closure atom, and closureid picks which one runs. apply
 * checks that exactly one argument was passed, binds it to Keywords.m231898 in a fresh frame and
 * runs the chosen rule in the closure environment extended with that frame. Each rule tries its
 * cases in a fixed order. A case is a chain of matcher methods that walk the argument's functor
 * and sub-arguments, add bindings to a Frame, and return either that frame or
 * KStream.theEmptyStream for no match. When a step can yield several frames, the rest of the chain
 * is deferred through flatmap or interleave, using a GenericInternalFunction or GenericPromise
 * that carries a numeric label and captured state; call later routes each label back to the right
 * method. The first case that matches has its frame adjoined to the environment, and its result is
 * built by looking up and applying functions bound there.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
	

    [System.Serializable()]
    public class RuleClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher for the argument list of rule 1. The test reads as "not empty and its cdr is
        /// nil", so it accepts only a one-element list. For (a) a frame built from PairFrame.nil
        /// gains m231898 bound to a, and that frame is returned as the success value. For () or (a
        /// b) the empty stream comes back, and apply then falls into its no-match handling.
        /// Starting from PairFrame.nil keeps the frame down to this single binding before apply
        /// adjoins it to the closure environment.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure1Arguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.m231898, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
	return frame;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// apply calls this for closureid 1, with env already extended by the m231898 binding that
        /// EvaluateClosure1Cases reads back.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure1(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateClosure1Cases(env, globals);
        }
        /// <summary>
        /// Tries four patterns in order, so an earlier case wins whenever several could match. All
        /// four need the same outer shape: functor m232070 around a m231902 target whose second
        /// part is m231926 of m232294, then a z1232067 list, then TRUE. They differ in what the
        /// z1232067 list may hold, and case 4 accepts any contents. Only the head of a match stream
        /// is adjoined, so when a matcher yields several frames only the first is used. Returns
        /// Compound.nil when nothing matches.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure1Cases(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The m231898 variable holds the one argument bound by MatchClosure1Arguments; getHead
            // takes its first value.
            Kablok.Runtime.parser.sexpressions.Sexp argument = env.lookupVariable(Keywords.m231898).getHead();
            Kablok.Runtime.evaluator.streams.Flowable match = null;
            // Every case starts from this empty frame, so bindings made by a failed case never
            // carry into the next one.
            Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Case 1: every item of the z1232067 list must be a z1232305() call with no arguments,
            // and an empty list is accepted too. The only binding made is z1231865, the first part
            // of the target.
            if ((match = MatchCase1(argument, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	// The frame is cast from the head of the match stream; matchers return a Frame directly on
	// success.
	env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
	Kablok.Runtime.parser.sexpressions.compounds.Compound kindArguments;
	// The one-element list holding m232312 is built on first use and stored in
	// CachedConstants.z1232313, so later calls, including case 2, reuse the same compound instead
	// of allocating a new one.
	if ((object) CachedConstants.z1232313 != null) {
		kindArguments = CachedConstants.z1232313;
	} else {
		kindArguments = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232312, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		CachedConstants.z1232313 = kindArguments;
	}
	// The result is z1231981 applied to one argument. That argument is z1231903 applied to m231904
	// of the z1231865 value and to z1231905 of the cached (m232312) list. Each function is looked
	// up in the adjoined environment at call time, and each argument list is built by chaining
	// crossCons onto Compound.nil.
	return env.lookupVariable(Keywords.z1231981).apply(env.lookupVariable(Keywords.z1231903).apply(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.z1231905).apply(kindArguments, null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
} else if ((match = MatchCase2(argument, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
	Kablok.Runtime.parser.sexpressions.compounds.Compound kindArguments;
	// Shares the z1232313 cache with case 1, so whichever case runs first creates the list.
	if ((object) CachedConstants.z1232313 != null) {
		kindArguments = CachedConstants.z1232313;
	} else {
		kindArguments = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232312, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		CachedConstants.z1232313 = kindArguments;
	}
	return env.lookupVariable(Keywords.z1231981).apply(env.lookupVariable(Keywords.z1231903).apply(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.z1231905).apply(kindArguments, null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
} else if ((match = MatchCase3(argument, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
	Kablok.Runtime.parser.sexpressions.compounds.Compound kindArguments;
	// Cached in its own field, z1232373, because the element differs from the m232312 list used by
	// cases 1 and 2.
	if ((object) CachedConstants.z1232373 != null) {
		kindArguments = CachedConstants.z1232373;
	} else {
		kindArguments = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232372, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		CachedConstants.z1232373 = kindArguments;
	}
	return env.lookupVariable(Keywords.z1231981).apply(env.lookupVariable(Keywords.z1231903).apply(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.z1231905).apply(kindArguments, null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
} else if ((match = MatchCase4(argument, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
	// The function bound to m232402 is called with no arguments, and only the head of its result
	// is tested. Any value other than Globals.FALSE takes the converter path; FALSE hands over to
	// EvaluateCase4Fallback.
	if (env.lookupVariable(Keywords.m232402).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != Kablok.Runtime.evaluator.Globals.FALSE) {
		Kablok.Runtime.evaluator.streams.Flowable converter = env.lookupVariable(Keywords.z1231963);
		Kablok.Runtime.parser.sexpressions.compounds.Compound kindArguments;
		// Built once from m232294, the same constant the kind check inside the target matches
		// against, and kept in z1232401.
		if ((object) CachedConstants.z1232401 != null) {
			kindArguments = CachedConstants.z1232401;
		} else {
			kindArguments = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232294, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			CachedConstants.z1232401 = kindArguments;
		}
		// Two-step application: the converter bound to z1231963 is applied to the cached (m232294)
		// list, and the value it returns is applied in turn to the whole matched argument from
		// m231972.
		return converter.apply(kindArguments, null, globals).apply(env.lookupVariable(Keywords.m231972).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
} else {
		return EvaluateCase4Fallback(env, globals);
}
} else {
	// No case matched. The result is Compound.nil, not KStream.theEmptyStream, so apply's
	// argument-count handling is not triggered.
	return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
        }

        /// <summary>
        /// Runs with the environment already extended by the case 4 bindings for z1231865,
        /// z1232379, m231874 and m231972. It first applies z1232045 to the value of z1232395, calls
        /// forceAllSolutions on the result and keeps nothing from it. It then returns z1231981
        /// applied to an argument list whose first two entries are fixed, and the flag bound to
        /// m232400 chooses how the rest is formed.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateCase4Fallback(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Keywords.z1232045).apply(env.lookupVariable(Keywords.z1232395).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            Kablok.Runtime.parser.sexpressions.compounds.Compound fallbackArguments;
            // Lazily built one-element list of m232396, stored in z1232397 and shared by both
            // branches below.
            if ((object) CachedConstants.z1232397 != null) {
	fallbackArguments = CachedConstants.z1232397;
} else {
	fallbackArguments = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232396, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
	CachedConstants.z1232397 = fallbackArguments;
}
// Only the head of the value bound to m232400 is compared with Globals.FALSE. It is a plain
// lookup, not a call, unlike the m232402 test in case 4.
if (((env.lookupVariable(Keywords.m232400)).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE) {
	// True branch: the arguments are z1231905 of (m232396), then m231904 of the z1231865 value,
	// then m231938 applied to z1232399() followed by the m231874 segment. The segment is joined
	// with crossAppend rather than crossCons.
	return env.lookupVariable(Keywords.z1231981).apply(env.lookupVariable(Keywords.z1231905).apply(fallbackArguments, null, globals).crossCons(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.m231938).apply(env.lookupVariable(Keywords.z1232399).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Keywords.m231874).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
} else {
	// False branch: the first two arguments are the same. The remainder is the result of m232398
	// applied to the z1232379 target and the m231874 segment, attached with crossAppend as the
	// tail of the list instead of being added as a single third element.
	return env.lookupVariable(Keywords.z1231981).apply(env.lookupVariable(Keywords.z1231905).apply(fallbackArguments, null, globals).crossCons(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.m232398).apply(env.lookupVariable(Keywords.z1232379).crossCons(env.lookupVariable(Keywords.m231874).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
}
        }

        /// <summary>
        /// Top of the case 4 chain. MatchCase4Call yields zero or more frames. flatmap with label
        /// 20 sends each frame to BindCase4Expression along with the untouched argument captured in
        /// the state array, so m231972 ends up bound to the whole expression and not to its
        /// argument list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchCase4Call(exp, cframe, env, globals);
            return matches.flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] {exp, env, globals})));
        }

        /// <summary>
        /// Continuation for label 20. cframe is a frame produced by the inner match, and exp is the
        /// original argument. It cannot fail, and the frame it returns is the one
        /// EvaluateClosure1Cases adjoins for case 4.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindCase4Expression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.m231972, ((Kablok.Runtime.evaluator.streams.Flowable) exp)));
	return cframe;
        }

        /// <summary>
        /// Requires functor m232070; a null from wfeFunctorCheckExpression means no match. A
        /// non-null result is cast to Compound, and its cdr, the argument list, goes to
        /// MatchCase4Arguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4Call(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m232070)) != null) {
	return MatchCase4Arguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Needs at least one argument, and the first must match the target pattern. Each resulting
        /// frame continues through label 19, with the captured cdr, to
        /// MatchCase4RemainingArguments, so the later arguments are checked under the target's
        /// bindings.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4Arguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase4Target(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Needs at least one more argument, which must be a z1232067 list. Label 18 then passes
        /// what is left to MatchCase4Flag. An empty remainder fails here, so m232070 with only a
        /// target never matches.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4RemainingArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase4List(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Succeeds only when exactly one element is left and it is equalp to Globals.TRUE. With
        /// (TRUE) the frame passes through unchanged; with (), (FALSE) or (TRUE x) the empty stream
        /// is returned. Together with the earlier steps this fixes the argument count of m232070 at
        /// three.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4Flag(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(Kablok.Runtime.evaluator.Globals.TRUE))) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Unlike cases 1 to 3, only the functor is checked here, and the arguments of z1232067 are
        /// accepted whatever they are.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4List(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1232067)) != null) {
	return MatchCase4ListItems(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Passes the same list in both list positions of BindCase4ListSegment.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4ListItems(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindCase4ListSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds m231874 to a SegmentAtom over the whole argument list of z1232067, and an empty
        /// list is accepted. EvaluateCase4Fallback later passes this segment on to m231938 or
        /// m232398.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindCase4ListSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.m231874, ((Kablok.Runtime.evaluator.streams.Flowable) new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Matches the target. Label 17 then binds the target subexpression itself, not its parts,
        /// to z1232379 in each resulting frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4Target(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchCase4TargetCall(exp, cframe, env, globals);
            return matches.flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {exp, env, globals})));
        }

        /// <summary>
        /// Continuation for label 17. exp here is the target as captured before matching, so
        /// z1232379 holds the full m231902 expression.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindCase4Target(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1232379, ((Kablok.Runtime.evaluator.streams.Flowable) exp)));
	return cframe;
        }

        /// <summary>
        /// Target must have functor m231902; its argument list goes on to
        /// MatchCase4TargetArguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4TargetCall(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231902)) != null) {
	return MatchCase4TargetArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Expects exactly two arguments. The first, whatever it is, is bound to z1231865, and the
        /// second must be the only one left and must pass MatchCase4TargetKind. For (a k), with k a
        /// valid kind, the frame comes back with z1231865 bound to a; for (a) or (a k extra) the
        /// empty stream is returned.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4TargetArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
	exp = exp.cdr;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
	// After the cdr, exp must hold exactly one element: the same not-empty-and-cdr-nil test used
	// for argument counts elsewhere.
	if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	return MatchCase4TargetKind(exp.car, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Kind check: functor m231926 is required before its arguments are inspected.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4TargetKind(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231926)) != null) {
	return MatchCase4TargetKindArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Passes only for exactly one argument that is equalp to CachedConstants.m232294. No
        /// binding is made, and the frame is returned unchanged.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase4TargetKindArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232294)))) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Case 3 chain, laid out like case 2: m232070 functor, target, a non-empty z1232067 list,
        /// then TRUE. The continuations use labels 16, 15, 14 and 13, with 12 and 11 for the
        /// guarded first item.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m232070)) != null) {
	return MatchCase3Arguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The first argument must match the target. Label 16 carries the rest of the arguments on
        /// to MatchCase3RemainingArguments under each target frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3Arguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase3Target(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The next argument must be a z1232067 list. Label 15 then hands the remainder to
        /// MatchCase3Flag.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3RemainingArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase3List(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Same rule as MatchCase4Flag: exactly one remaining element, equalp to Globals.TRUE.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3Flag(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(Kablok.Runtime.evaluator.Globals.TRUE))) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor z1232067 and hands its arguments to MatchCase3ListArguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3List(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1232067)) != null) {
	return MatchCase3ListArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires a non-empty list. The first item goes through MatchCase3FirstItem, and each
        /// frame it yields continues through label 14 to MatchCase3ListRest with the remaining
        /// items.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3ListArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase3FirstItem(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Passes the same list in both list positions of MatchCase3ListSegment.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3ListRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchCase3ListSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the remaining items in a loop, advancing frame for as long as each item match is a
        /// singleton. If an item yields several frames, the rest of the walk goes to flatmap with
        /// label 13, which re-enters this method for each frame with the already advanced tail.
        /// When an item fails, the tail is non-nil, so MatchCase3ListEnd returns the empty stream.
        /// Reaching the end returns the frame passed in. Example: (z1232305() z1232305()) succeeds,
        /// and (z1232305() x) fails at x.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3ListSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable itemMatch = null;
            Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            while (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	if ((itemMatch = MatchCase3ListItem(exp.car, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		exp = exp.cdr;
		if (itemMatch.isSingletonStream()) {
			frame = ((Kablok.Runtime.evaluator.environments.Frame) itemMatch.getHead());
	}  else {
			return itemMatch.flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {exp, iseg, env, globals})));
	}
}  else {
		return MatchCase3ListEnd(exp, cframe, env, globals);
}
}
	return MatchCase3ListEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Every item after the first must be a z1232305 call.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3ListItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchCase3EmptyCall(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the whole list has been consumed.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3ListEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor z1232305 and checks its arguments next.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3EmptyCall(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1232305)) != null) {
	return MatchCase3EmptyCallArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// z1232305 must have no arguments at all, so z1232305(x) fails.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3EmptyCallArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Two alternatives for the first list item, combined with interleave. One is an exact
        /// match against CachedConstants.z1232351, computed here. The other is a guarded match,
        /// wrapped in a GenericPromise with label 12 and not computed here. When both succeed the
        /// stream carries two frames, and EvaluateClosure1Cases uses only the head.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3FirstItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchCase3ConstantItem(exp, cframe, env, globals);
            return matches.interleave((Kablok.Runtime.evaluator.streams.Forzable)(new Kablok.Runtime.utils.GenericPromise(this, 12, new object[] {exp, frame, env, globals})));
        }

        /// <summary>
        /// Binds the item to m232322, then lets CheckCase3Guard decide whether that frame survives.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3GuardedItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckCase3Guard(BindCase3Item(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Compares with equalp against the constant. On success the frame passes through
        /// unchanged, so no binding records which item matched.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3ConstantItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! exp.equalp(((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.z1232351)))
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	return cframe;
        }

        /// <summary>
        /// Keeps or drops the frame from BindCase3Item by running the guard in the environment
        /// extended with that frame. An empty guard result fails. A single result keeps the frame
        /// unless it is Globals.FALSE. Several results are flatmapped through label 11, which
        /// yields the frame for each non-FALSE value, so the frame can appear once per true result.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable CheckCase3Guard(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable guard = null;
if ((matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else {
	guard = null;
	// The cast works because matchresult is the Frame that BindCase3Item returned; the
	// empty-stream case was handled above.
	guard = EvaluateCase3Guard(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
	if ((guard == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		guard = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else {
		if (guard.isSingletonStream()) {
			if ((guard != Kablok.Runtime.evaluator.Globals.FALSE)) {
				guard = matchresult;
}  else {
				guard = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}  else {
			guard = guard.flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {matchresult})));
}
}
	return guard;
}
        }

        /// <summary>
        /// Calls the function bound to z1232323 with two arguments: the item just bound to m232322
        /// and the constant CachedConstants.m232352.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3Guard(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Keywords.z1232323)).apply(((env.lookupVariable(Keywords.m232322)).crossCons((((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232352).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Makes the item visible to the guard: EvaluateCase3Guard reads m232322 from the adjoined
        /// frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindCase3Item(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.m232322, ((Kablok.Runtime.evaluator.streams.Flowable) exp)));
	return cframe;
        }

        /// <summary>
        /// Target check shared in shape with cases 1, 2 and 4: functor m231902 whose arguments go
        /// to MatchCase3TargetArguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3Target(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231902)) != null) {
	return MatchCase3TargetArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Exactly two target arguments: the first is bound to z1231865, and the second must pass
        /// MatchCase3TargetKind.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3TargetArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
	exp = exp.cdr;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
	if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	return MatchCase3TargetKind(exp.car, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor m231926 for the second target argument.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3TargetKind(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231926)) != null) {
	return MatchCase3TargetKindArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The single argument must be equalp to CachedConstants.m232294; the frame comes back
        /// without new bindings.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase3TargetKindArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232294)))) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Case 2 chain, identical in structure to case 3 but with constant z1232321, guard
        /// constant m232324, and continuation labels 10 down to 5.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m232070)) != null) {
	return MatchCase2Arguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The first argument must match the target; label 10 continues with the rest under each
        /// target frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2Arguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase2Target(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The next argument must be a z1232067 list; label 9 then checks the final TRUE through
        /// MatchCase2Flag.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2RemainingArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase2List(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Exactly one remaining element, equalp to Globals.TRUE, or the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2Flag(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(Kablok.Runtime.evaluator.Globals.TRUE))) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor z1232067 and hands its arguments to MatchCase2ListArguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2List(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1232067)) != null) {
	return MatchCase2ListArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Fails on an empty z1232067 list, because case 2 needs a first item. That item goes
        /// through MatchCase2FirstItem, and label 8 continues with the others.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2ListArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase2FirstItem(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Passes the same list in both list positions of MatchCase2ListSegment.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2ListRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchCase2ListSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same loop as MatchCase3ListSegment: singleton matches advance frame in place, a
        /// multi-frame match resumes through label 7 with the advanced tail, and a failing item
        /// leaves a non-nil tail so MatchCase2ListEnd returns the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2ListSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable itemMatch = null;
            Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            while (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	if ((itemMatch = MatchCase2ListItem(exp.car, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		exp = exp.cdr;
		if (itemMatch.isSingletonStream()) {
			frame = ((Kablok.Runtime.evaluator.environments.Frame) itemMatch.getHead());
	}  else {
			return itemMatch.flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp, iseg, env, globals})));
	}
}  else {
		return MatchCase2ListEnd(exp, cframe, env, globals);
}
}
	return MatchCase2ListEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Every item after the first must be a z1232305 call.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2ListItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchCase2EmptyCall(exp, cframe, env, globals);
        }
        /// <summary>
        /// Success only when no items remain.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2ListEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor z1232305 and checks its arguments next.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2EmptyCall(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1232305)) != null) {
	return MatchCase2EmptyCallArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Accepts z1232305 only with an empty argument list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2EmptyCallArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Interleaves the exact match against CachedConstants.z1232321 with the guarded match
        /// deferred in a GenericPromise with label 6. frame is captured into the promise state, so
        /// the guarded path starts from the same frame as the exact path.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2FirstItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchCase2ConstantItem(exp, cframe, env, globals);
            return matches.interleave((Kablok.Runtime.evaluator.streams.Forzable)(new Kablok.Runtime.utils.GenericPromise(this, 6, new object[] {exp, frame, env, globals})));
        }

        /// <summary>
        /// Binds the item to m232322 and filters the frame through CheckCase2Guard.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2GuardedItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckCase2Guard(BindCase2Item(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// equalp against the case 2 constant; on success the frame passes through unchanged.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2ConstantItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! exp.equalp(((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.z1232321)))
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	return cframe;
        }

        /// <summary>
        /// Same filtering as CheckCase3Guard. An empty guard result fails, a single non-FALSE
        /// result keeps the frame, and several results go through label 5, which keeps the frame
        /// for each non-FALSE value.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable CheckCase2Guard(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable guard = null;
if ((matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else {
	guard = null;
	// The guard runs in env extended with the frame, so the m232322 lookup in EvaluateCase2Guard
	// sees the item.
	guard = EvaluateCase2Guard(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
	if ((guard == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		guard = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else {
		if (guard.isSingletonStream()) {
			if ((guard != Kablok.Runtime.evaluator.Globals.FALSE)) {
				guard = matchresult;
}  else {
				guard = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}  else {
			guard = guard.flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {matchresult})));
}
}
	return guard;
}
        }

        /// <summary>
        /// Calls the function bound to z1232323 with the item bound to m232322 and the constant
        /// CachedConstants.m232324.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2Guard(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Keywords.z1232323)).apply(((env.lookupVariable(Keywords.m232322)).crossCons((((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232324).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Binds the candidate first item to m232322 so the guard can look it up.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindCase2Item(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.m232322, ((Kablok.Runtime.evaluator.streams.Flowable) exp)));
	return cframe;
        }

        /// <summary>
        /// Requires functor m231902 for the target, as in the other cases.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2Target(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231902)) != null) {
	return MatchCase2TargetArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Exactly two target arguments: the first is bound to z1231865, and the second goes to
        /// MatchCase2TargetKind.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2TargetArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
	exp = exp.cdr;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
	if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	return MatchCase2TargetKind(exp.car, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor m231926 for the second target argument.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2TargetKind(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231926)) != null) {
	return MatchCase2TargetKindArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The single argument must be equalp to CachedConstants.m232294; nothing is bound.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase2TargetKindArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232294)))) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Case 1 chain: m232070 functor, target, a z1232067 list of z1232305() calls only, then
        /// TRUE. It uses labels 4, 3 and 2.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m232070)) != null) {
	return MatchCase1Arguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The first argument must match the target; label 4 continues with the rest under each
        /// target frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1Arguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase1Target(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The next argument must be a z1232067 list; label 3 then checks the trailing TRUE.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1RemainingArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchCase1List(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Exactly one remaining element, equalp to Globals.TRUE, or the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1Flag(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(Kablok.Runtime.evaluator.Globals.TRUE))) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor z1232067 and hands its arguments to MatchCase1ListItems.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1List(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1232067)) != null) {
	return MatchCase1ListItems(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Unlike cases 2 and 3, there is no special first item: every item, starting with the
        /// first, goes through the segment loop, so an empty list matches.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1ListItems(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchCase1ListSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same loop as the other list segments. Items advance frame while their matches are
        /// singletons, label 2 resumes the walk for multi-frame matches, and a non-nil tail at
        /// MatchCase1ListEnd means failure.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1ListSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable itemMatch = null;
            Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            while (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	if ((itemMatch = MatchCase1ListItem(exp.car, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		exp = exp.cdr;
		if (itemMatch.isSingletonStream()) {
			frame = ((Kablok.Runtime.evaluator.environments.Frame) itemMatch.getHead());
	}  else {
			return itemMatch.flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp, iseg, env, globals})));
	}
}  else {
		return MatchCase1ListEnd(exp, cframe, env, globals);
}
}
	return MatchCase1ListEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Every item in case 1 must be a z1232305 call.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1ListItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchCase1EmptyCall(exp, cframe, env, globals);
        }
        /// <summary>
        /// Success only when no items remain.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1ListEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor z1232305 and checks its arguments next.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1EmptyCall(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1232305)) != null) {
	return MatchCase1EmptyCallArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Accepts z1232305 only with no arguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1EmptyCallArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor m231902 for the target and passes its arguments on.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1Target(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231902)) != null) {
	return MatchCase1TargetArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Exactly two target arguments: the first is bound to z1231865, and the second goes to
        /// MatchCase1TargetKind.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1TargetArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
	exp = exp.cdr;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
	if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	return MatchCase1TargetKind(exp.car, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Requires functor m231926 for the second target argument.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1TargetKind(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231926)) != null) {
	return MatchCase1TargetKindArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The single argument must be equalp to CachedConstants.m232294; the frame is returned
        /// without new bindings.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCase1TargetKindArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232294)))) {
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Same one-argument check as MatchClosure1Arguments. For (a) it returns a fresh frame with
        /// m231898 bound to a; for () or (a b) it returns the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Arguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.m231898, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
	return frame;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// apply calls this for closureid 0 once the m231898 binding is in env.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure0(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateClosure0Cases(env, globals);
        }
        /// <summary>
        /// Two cases, tried in order. Case 1 wants a m231902 call with exactly two arguments. Case
        /// 2 wants such a call wrapped in m231914 with exactly one more argument after it. Only the
        /// head of the match stream is adjoined. Returns Compound.nil when neither case matches.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure0Cases(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.parser.sexpressions.Sexp argument = env.lookupVariable(Keywords.m231898).getHead();
            Kablok.Runtime.evaluator.streams.Flowable match = null;
            Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((match = MatchClosure0Case1(argument, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
	Kablok.Runtime.parser.sexpressions.compounds.Compound kindArguments;
	// The one-element list of m232270 is built on first use and kept in z1232271 for later calls.
	if ((object) CachedConstants.z1232271 != null) {
		kindArguments = CachedConstants.z1232271;
	} else {
		kindArguments = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232270, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		CachedConstants.z1232271 = kindArguments;
	}
	// Calls m232010 with six arguments: m231902 rebuilt from the z1231865 and z1231899 values;
	// z1231903 of m231904(z1231865) and z1231905 of the cached (m232270) list; the value of
	// z1232013; m232014 applied to another rebuilt m231902 call; Compound.nil itself; and the
	// value of m232272. z1232013 and m232272 are not bound by these patterns, so their values come
	// from the closure's own environment.
	return env.lookupVariable(Keywords.m232010).apply(env.lookupVariable(Keywords.m231902).apply(env.lookupVariable(Keywords.z1231865).crossCons(env.lookupVariable(Keywords.z1231899).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.z1231903).apply(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.z1231905).apply(kindArguments, null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.z1232013).crossCons(env.lookupVariable(Keywords.m232014).apply(env.lookupVariable(Keywords.m231902).apply(env.lookupVariable(Keywords.z1231865).crossCons(env.lookupVariable(Keywords.z1231899).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Keywords.m232272).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
} else if ((match = MatchClosure0Case2(argument, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
	// Case 2 passes five arguments to z1232025: the constant m232270 itself (not the cached list
	// built from it), the z1231865 value, the whole target bound to m231972, the trailing argument
	// from z1231935, and m232272.
	return (env.lookupVariable(Keywords.z1232025)).apply(((((Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.m232270).crossCons((env.lookupVariable(Keywords.z1231865)).crossCons((env.lookupVariable(Keywords.m231972)).crossCons((env.lookupVariable(Keywords.z1231935)).crossCons((env.lookupVariable(Keywords.m232272)).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
} else {
	return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
        }

        /// <summary>
        /// Case 2 of rule 0 requires functor m231914 around the target.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Case2(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231914)) != null) {
	return MatchClosure0Case2Arguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// The first argument must be a two-argument m231902 call; label 1 then checks what follows
        /// under each resulting frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Case2Arguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return MatchClosure0Case2Target(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals})));
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Exactly one argument must remain, and it is bound to z1231935. So m231914(t, x) matches,
        /// while m231914(t) and m231914(t, x, y) do not.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Case2RemainingArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231935, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// After the target's parts are bound, label 0 adds the whole target expression under
        /// m231972, which case 2 passes to z1232025.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Case2Target(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchClosure0Case2TargetCall(exp, cframe, env, globals);
            return matches.flatmap(new Kablok.Runtime.evaluator.streams.InternalFunction(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, env, globals})));
        }

        /// <summary>
        /// Continuation for label 0. exp is the target captured before matching, and cframe already
        /// holds z1231865 and z1231899.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindClosure0Case2Target(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.m231972, ((Kablok.Runtime.evaluator.streams.Flowable) exp)));
	return cframe;
        }

        /// <summary>
        /// Requires functor m231902 and hands its arguments to MatchClosure0Case2TargetArguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Case2TargetCall(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231902)) != null) {
	return MatchClosure0Case2TargetArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Length() == 2 demands exactly two arguments, bound in order to z1231865 and z1231899.
        /// For (a b) both bindings are made; for (a) or (a b c) the empty stream is returned.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Case2TargetArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2) {
	cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231899, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
	exp = exp.cdr;
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Case 1 of rule 0 matches a bare m231902 call with no wrapper.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Case1(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m231902)) != null) {
	return MatchClosure0Case1Arguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Same two-argument binding as MatchClosure0Case2TargetArguments: z1231865 gets the first
        /// argument and z1231899 the second, and any other length fails.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Case1Arguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2) {
	cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231899, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
	exp = exp.cdr;
	return cframe;
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Dispatches continuations. Each label was fixed where its GenericInternalFunction or
        /// GenericPromise was created, and the state array must be read here in the same order it
        /// was packed there. For flatmap continuations, arg is the next frame and becomes cframe.
        /// For the promise labels 6 and 12, the frame comes from state[1] and arg is not read. A
        /// label outside 0 to 20 returns null.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Kablok.Runtime.evaluator.streams.Flowable ret = default(Kablok.Runtime.evaluator.streams.Flowable);
        switch (label) {
	// Labels 20 to 17 belong to case 4 of rule 1, 16 to 11 to case 3, 10 to 5 to case 2, 4 to 2 to
	// case 1, and 1 and 0 to case 2 of rule 0.
	case 20:
	ret = BindCase4Expression(((Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 19:
	ret = MatchCase4RemainingArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 18:
	ret = MatchCase4Flag(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 17:
	ret = BindCase4Target(((Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 16:
	ret = MatchCase3RemainingArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 15:
	ret = MatchCase3Flag(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 14:
	ret = MatchCase3ListRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 13:
	// Segment resumption packs four state entries (tail, segment start, env, globals), one more
	// than the other continuations, so the indexes shift by one.
	ret = MatchCase3ListSegment(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Kablok.Runtime.evaluator.Globals) state[3]));
	break;
	case 12:
	ret = MatchCase3GuardedItem(((Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Kablok.Runtime.evaluator.Globals) state[3]));
	break;
	case 11:
	// Guard filter for case 3: the captured frame is returned for each guard value other than
	// Globals.FALSE, and FALSE becomes the empty stream.
	if ((arg != Kablok.Runtime.evaluator.Globals.FALSE)) {
	ret = ((Kablok.Runtime.evaluator.streams.Flowable) state[0]);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
	break;
	case 10:
	ret = MatchCase2RemainingArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 9:
	ret = MatchCase2Flag(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 8:
	ret = MatchCase2ListRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 7:
	ret = MatchCase2ListSegment(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Kablok.Runtime.evaluator.Globals) state[3]));
	break;
	case 6:
	ret = MatchCase2GuardedItem(((Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Kablok.Runtime.evaluator.Globals) state[3]));
	break;
	case 5:
	// Guard filter for case 2, identical to label 11.
	if ((arg != Kablok.Runtime.evaluator.Globals.FALSE)) {
	ret = ((Kablok.Runtime.evaluator.streams.Flowable) state[0]);
}  else {
	return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
	break;
	case 4:
	ret = MatchCase1RemainingArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 3:
	ret = MatchCase1Flag(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 2:
	ret = MatchCase1ListSegment(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Kablok.Runtime.evaluator.Globals) state[3]));
	break;
	case 1:
	ret = MatchClosure0Case2RemainingArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
	case 0:
	ret = BindClosure0Case2Target(((Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Kablok.Runtime.evaluator.environments.Frame) arg), ((Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Kablok.Runtime.evaluator.Globals) state[2]));
	break;
} return ret;
}
        /// <summary>
        /// Selects the rule that apply runs: 1 for the four-case rule, 0 for the two-case rule.
        /// getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores the rule selector. The environment goes to the ClosureAtom base and is the
        /// inherited env that apply extends.
        /// </summary>
        public RuleClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals): base(env)
        {
                closureid = cid;

        }
        /// <summary>
        /// Binds the single argument and evaluates the selected rule. With the wrong argument count
        /// the matcher returns the empty stream and the exp parameter decides the outcome:
        /// Keywords.z1231887 gives the empty stream, a SymbolAtom is returned as the result itself,
        /// and anything else throws OutOfTheLanguageException. A rule that runs but matches none of
        /// its cases returns Compound.nil and does not reach this path.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
    {
        Kablok.Runtime.evaluator.streams.Flowable _return_value_ = null;
        Kablok.Runtime.evaluator.streams.Flowable body = default(Kablok.Runtime.evaluator.streams.Flowable);
        switch (closureid) {
	case 1:
	body = MatchClosure1Arguments(args, env, globals);
	if ((body != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	// The frame from the argument matcher is adjoined to the closure environment, so m231898 is
	// visible to the rule body without changing env itself.
	_return_value_ = EvaluateClosure1(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) body.getHead())), globals);
}
	break;
	case 0:
	body = MatchClosure0Arguments(args, env, globals);
	if ((body != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	_return_value_ = EvaluateClosure0(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) body.getHead())), globals);
}
	break;
} if ((body == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	if ((exp == Keywords.z1231887)) {
	_return_value_ = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else {
		if ((exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
			_return_value_ = exp;
}  else {
			throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
	return _return_value_;
}
        /// <summary>
        /// Makes a new closure with the same closureid over a different environment, so the rule
        /// logic stays the same while its lookups resolve against env.
        /// </summary>
        public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new RuleClosure(closureid, env, default(Kablok.Runtime.evaluator.Globals));
}
}

}
