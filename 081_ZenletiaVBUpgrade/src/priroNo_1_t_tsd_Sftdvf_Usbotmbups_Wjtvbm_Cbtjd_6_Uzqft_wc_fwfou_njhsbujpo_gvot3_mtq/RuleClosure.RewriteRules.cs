/*
 * Splits a list into a segment before the last occurrence of the constant SyntaxConstants.z1138055
 * and a segment after it, matches a functor form holding a one-element string list against an
 * already bound segment, and performs one rewrite step on environment variables. Every matcher
 * method returns a Flowable stream of frames: KStream.theEmptyStream means no match, and returning
 * a Frame means one match in that frame. The split starts in MatchSegmentRest, which tries each
 * position through MatchSkipPrefix and MatchSegmentBody. MatchSegmentBody tests each element with
 * MatchSingleElement, which rejects the constant by way of MatchConstantElement. The functor chain
 * runs MatchFunctorArguments, MatchArgumentList, MatchFunctorHead and MatchFunctorBody, and the
 * string check runs MatchSingletonList through MatchBoundSegment2 and MatchSegmentEnd. Numbered
 * GenericPromise and GenericInternalFunction objects on this carry the work that is deferred or
 * applied to each result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq {
	public partial class RuleClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Binds m138070 to the segment from iseg up to, but not including, exp, then moves exp
		/// forward one cell at a time until MatchSkipPrefix finds the split point. Only the last
		/// occurrence of the constant can succeed, because MatchSegmentBody rejects any remainder
		/// that holds it again. Example with K as the constant and exp = (a K b K c): a is not K;
		/// at the first K the rest (b K c) fails on its K; b is not K; at the second K the rest (c)
		/// matches, giving m138070 = (a K b) and m138060 = (c).
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Kablok.Runtime.evaluator.streams.Flowable rslt = null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// segAtom is handed to the binding and is then widened by setEnd on each pass of the
			// loop.
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.m138070, (Kablok.Runtime.evaluator.streams.Flowable)segAtom));
			while (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The first non-empty result is returned at once, interleaved with a promise
				// numbered 30 that holds the current exp, iseg, startFrame, env and globals, so
				// that any further alternatives are produced only when the stream is read.
				if (!((rslt = MatchSkipPrefix(exp, cframe, env, globals)) == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					return rslt.interleave(new Kablok.Runtime.utils.GenericPromise(this, 30, new object[] {exp, iseg, startFrame, env, globals}));
				exp = exp.cdr;
				// Moves the segment's end to the new exp, so the bound prefix now covers one more
				// element.
				segAtom.setEnd(exp);
			}
			// Reached only once exp is nil, and MatchSkipPrefix returns the empty stream for nil,
			// so arriving here means no split point was found.
			return MatchSkipPrefix(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exp is non-empty and its head equals the constant z1138055. It then
		/// drops that element and starts the second segment at the next cell, so the constant
		/// belongs to neither segment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSkipPrefix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SyntaxConstants.z1138055)))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp is passed as both the list to scan and the segment start, so the m138060 segment
			// begins empty at this point.
			return MatchSegmentBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m138060 to the segment from iseg to exp, then requires every remaining element to
		/// pass MatchSingleElement. The whole match succeeds only when the list is used up,
		/// returning cframe with the m138060 binding.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			Kablok.Runtime.evaluator.streams.Flowable rslt = null;
			// Elements are tested against the frame without the m138060 binding, while the frame
			// that is returned is the one that carries it.
			Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.m138060, (Kablok.Runtime.evaluator.streams.Flowable)segAtom));
			while (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// When an element fails, exp is still non-nil, so MatchEndOfPattern returns the
				// empty stream and the whole segment fails. When it passes with more than one
				// resulting frame, the rest of the scan goes to function 29 through flatmap,
				// starting from the advanced exp.
				if (!((rslt = MatchSingleElement(exp.car, elementFrame, env, globals)) == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					exp = exp.cdr;
					// When there is a single result, its head frame is used for the next element,
					// which avoids building a flatmap for the common case.
					if (rslt.isSingletonStream()) {
						elementFrame = (Kablok.Runtime.evaluator.environments.Frame)rslt.getHead();
					}
					else return rslt.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] {exp, iseg, env, globals}));
				}
				else return MatchEndOfPattern(exp, cframe, env, globals);
				// Stretches the m138060 segment over the element that was just accepted. When the
				// loop ends, the segment reaches nil and therefore covers the whole tail.
				segAtom.setEnd(exp);
			}
			// exp is nil at this point, so this returns cframe, which is one match.
			return MatchEndOfPattern((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
		}

		/// <summary>
		/// Negates MatchConstantElement: the constant z1138055 gives the empty stream, and any
		/// other element gives the unchanged cframe.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (!(MatchConstantElement(exp, cframe, env, globals) == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Succeeds, returning cframe, only when the pattern list has been used up.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchEndOfPattern(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns cframe when exp equals the constant z1138055 by equalp, and the empty stream
		/// otherwise.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchConstantElement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp.equalp(SyntaxConstants.z1138055)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Calls the function bound to z1137969 with the value of z1137783 and the constant
		/// z1138113, passes the results through function 28 and reads the first one. If that first
		/// value is Globals.FALSE, UpdateBindingsAlternate runs; otherwise UpdateBindings runs.
		/// forceAllSolutions takes every result of the update before the return expression is
		/// built.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplyRewriteRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			(env.lookupVariable((System.Object)PatternSymbols.z1137969).apply(env.lookupVariable((System.Object)PatternSymbols.z1137783).crossCons(((Sexp)SyntaxConstants.z1138113).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[] {env, globals})).getHead() == Kablok.Runtime.evaluator.Globals.FALSE ? UpdateBindingsAlternate(env, globals) : UpdateBindings(env, globals)).forceAllSolutions();
			// Reads m137784 and z1137783, which the update just assigned, so the update has to run
			// first. It applies z1137863 to three arguments: z1137817(m137814(m138114(z1137783,
			// constant z1138115, m137784))), then z1137835(m137824), then the value of m137834.
			return env.lookupVariable((System.Object)PatternSymbols.z1137863).apply(env.lookupVariable((System.Object)PatternSymbols.z1137817).apply(env.lookupVariable((System.Object)PatternSymbols.m137814).apply(env.lookupVariable((System.Object)PatternSymbols.m138114).apply(env.lookupVariable((System.Object)PatternSymbols.z1137783).crossCons(((Sexp)SyntaxConstants.z1138115).crossCons(env.lookupVariable((System.Object)PatternSymbols.m137784).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable((System.Object)PatternSymbols.z1137835).apply(env.lookupVariable((System.Object)PatternSymbols.m137824).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable((System.Object)PatternSymbols.m137834).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// A symbolic arg is rejected with an exception. Globals.FALSE, checked by reference, is
		/// replaced by z1137969 applied to z1137783 and the constant m138112, with the results
		/// passed through function 27. Any other constant is returned unchanged.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ReduceFalseCondition(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
				return env.lookupVariable((System.Object)PatternSymbols.z1137969).apply(env.lookupVariable((System.Object)PatternSymbols.z1137783).crossCons(((Sexp)SyntaxConstants.m138112).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] {env, globals}));
			return arg;
		}

		/// <summary>
		/// Works the same way as ReduceFalseCondition but uses the constant z1138111 and function
		/// 26 for the FALSE case.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ReduceFalseAlternative(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
				return env.lookupVariable((System.Object)PatternSymbols.z1137969).apply(env.lookupVariable((System.Object)PatternSymbols.z1137783).crossCons(((Sexp)SyntaxConstants.z1138111).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] {env, globals}));
			return arg;
		}

		/// <summary>
		/// A symbolic arg throws. For Globals.FALSE it nests m138110(z1138103(m137832(the z1137809
		/// list))) and passes the results through function 25. Any other constant is returned as it
		/// is.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ReduceFalseAppend(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
				return env.lookupVariable((System.Object)PatternSymbols.m138110).apply(env.lookupVariable((System.Object)PatternSymbols.z1138103).apply(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.z1137809).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] {env, globals}));
			return arg;
		}

		/// <summary>
		/// Both branches give back arg itself, because FALSE is returned only when arg is that same
		/// object. The only effect is therefore the exception for symbolic input.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SimplifyFalseCondition(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (!(arg == Kablok.Runtime.evaluator.Globals.FALSE))
				return arg;
			return Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Sets m137784 to m138102 applied to four arguments: m137832 over the m138070 list, nil,
		/// and m137832 over the z1137799 list twice. It then sets z1137783 and returns the result
		/// of that setVariable.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable UpdateBindings(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			// Each crossAppend with nil passes the list value of the variable as the argument list
			// of m137832. The two z1137799 arguments are computed separately from the same
			// variable.
			env.setVariable(PatternSymbols.m137784, env.lookupVariable((System.Object)PatternSymbols.m138102).apply(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.m138070).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.z1137799).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.z1137799).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// z1137783 becomes m138104 applied to m137832 over the z1137809 list, followed by nil.
			return env.setVariable(PatternSymbols.z1137783, env.lookupVariable((System.Object)PatternSymbols.m138104).apply(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.z1137809).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Sexp)Compound.nil).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}

		/// <summary>
		/// Used when the test in ApplyRewriteRule yields FALSE. It differs from UpdateBindings in
		/// two places: the first argument to m138102 comes from z1137809 instead of m138070, and
		/// each nil is replaced by z1138103 applied to m137832 over the m138070 list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable UpdateBindingsAlternate(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(PatternSymbols.m137784, env.lookupVariable((System.Object)PatternSymbols.m138102).apply(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.z1137809).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable((System.Object)PatternSymbols.z1138103).apply(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.m138070).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.z1137799).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.z1137799).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// z1137783 gets the same z1138103 term as its second argument, in place of the nil
			// that UpdateBindings uses.
			return env.setVariable(PatternSymbols.z1137783, env.lookupVariable((System.Object)PatternSymbols.m138104).apply(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.z1137809).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable((System.Object)PatternSymbols.z1138103).apply(env.lookupVariable((System.Object)PatternSymbols.m137832).apply(env.lookupVariable((System.Object)PatternSymbols.m138070).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp does not fit the functor z1138049.
		/// Otherwise its result is treated as a Compound, and the cdr of that Compound is taken as
		/// the argument list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PatternSymbols.z1138049)) != null)
				return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty argument list does not match. Otherwise the first argument must pass
		/// MatchFunctorHead, and each resulting frame is passed with the remaining arguments to
		/// function 24.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] {exp.cdr, env, globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Kablok.Runtime.evaluator.streams.Flowable MatchSingletonList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			// Accepts only a list of exactly one element: an empty list fails, and so does a list
			// whose cdr is not nil.
			if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchStringAtom(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Only a StringAtom can match; its characters become a list that is compared with the
		/// bound segment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (((System.Object)exp is StringAtom))
				return MatchCharacterList(((StringAtom)exp).toCharList(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Kablok.Runtime.evaluator.streams.Flowable MatchCharacterList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			return MatchBoundSegment2(exp, cframe, env, globals);
		}

		/// <summary>
		/// Takes the segment bound to m138070 in cframe and requires exp to equal that segment's
		/// elements in order, and nothing more. Example: for a segment holding x and y, the lists
		/// (x y) match, (x) fails when exp runs out, (x z) fails on the second element, and (x y z)
		/// fails in MatchSegmentEnd.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment2(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			Kablok.Runtime.parser.sexpressions.compounds.Compound end_side = null;
			Kablok.Runtime.parser.sexpressions.compounds.Compound start_side = null;
			Kablok.Runtime.parser.sexpressions.Sexp bind = cframe.getBinding(PatternSymbols.m138070).firstValue();
			if (bind is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ibind = (Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)bind;
				end_side = (Kablok.Runtime.parser.sexpressions.compounds.Compound)ibind.getEnd();
				start_side = (Kablok.Runtime.parser.sexpressions.compounds.Compound)ibind.getStart();
			} else {
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// The comparison is by reference, so the loop ends only when cdr steps from the start
			// reach the same cell as the stored end.
			while (start_side != end_side) {
				if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					// Elements are compared with equalp, and the first mismatch gives no match.
					if (!exp.car.equalp(start_side.car)) {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				start_side = start_side.cdr;
				exp = exp.cdr;
			}
			// The whole segment has been matched; extra trailing elements in exp are rejected by
			// MatchSegmentEnd.
			return MatchSegmentEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns cframe only when the compared list has no elements left over.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Like MatchFunctorArguments but checks for the functor m137814, then sends the form's cdr
		/// to MatchFunctorBody.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PatternSymbols.m137814)) != null)
				return MatchFunctorBody((Kablok.Runtime.parser.sexpressions.compounds.Compound)((Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument and matches it with MatchExpression; no argument, or more
		/// than one, gives the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchExpression(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
