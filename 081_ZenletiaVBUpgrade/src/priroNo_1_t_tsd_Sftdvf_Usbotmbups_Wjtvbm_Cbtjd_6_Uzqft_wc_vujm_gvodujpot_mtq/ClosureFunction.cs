/*
 * Implements four closure bodies, chosen by closureid, that pattern-match their argument list and
 * then test names or property references with helper functions looked up in the captured
 * environment. apply binds the parts of the arguments into a fresh frame and, on success,
 * evaluates the matching body in the closure environment extended with that frame; otherwise it
 * falls back on the exp operand. The bodies call helpers such as
 * CheckWillVariableReferenceBecomeProperty, GetHash and InterfacesManager methods with argument
 * lists built by crossCons. Where a match can yield several frames, the matchers hand a
 * continuation to flatmap or interleave, and call resumes the right matcher from its label and
 * saved state.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
	/// <summary>
	/// Marked serializable; closureid is the only field added here, and getcopy rebuilds an
	/// instance from it with a new environment.
	/// </summary>
	[Serializable()]
	public class ClosureFunction : ClosureAtom {
		/// <summary>
		/// Accepts an argument list of exactly one element and binds it to Ref in a new frame; an
		/// empty list or one with two or more elements gives the empty stream. The frame itself is
		/// returned as the result, and apply reads it back with getHead().
		/// </summary>
		public Flowable MatchSingleItem(Compound exp, Environment env, Globals globals)	{
			Frame cframe = PairFrame.nil;

			if (exp == Compound.nil || exp.cdr != Compound.nil) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
			    cframe = cframe.addBinding(new Binding(Symbols.Ref, (Flowable)exp.car));

			    
			    return cframe;
			}
		}

		public Flowable EvaluateBody(Environment env, Globals globals)	{
			return TryBranches(env, globals);
		}

		/// <summary>
		/// Dispatches on the shape of the value bound to Ref: a DotSymbol form with two operands,
		/// the second an IdSymbol form with one operand, runs ExecuteFirstBranch; a bare IdSymbol
		/// form with one operand runs ExecuteSecondBranch; anything else returns Globals.FALSE.
		/// </summary>
		public Flowable TryBranches(Environment env, Globals globals)	{
			// getHead takes the first value of the Ref binding; the matchers below inspect its
			// structure.
			Sexp value = env.lookupVariable(Symbols.Ref).getHead();
			Flowable temp;
			Frame parsingFrame = PairFrame.nil;
			// Order matters: the DotSymbol shape is tried first, and only if it yields the empty
			// stream is the IdSymbol shape tried.
			if ((temp = MatchHeadPair(value, parsingFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    // Only the first frame of the match is adjoined; it makes Class, Prop and PropName
			    // visible to ExecuteFirstBranch's lookups.
			    env = env.adjoin((Frame)temp.getHead());
			    return ExecuteFirstBranch(env, globals);
			}
			else if ((temp = MatchFunctorTail(value, parsingFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    // Only PropName is bound here; Ref is still read from the outer frame by
			    // ExecuteSecondBranch.
			    env = env.adjoin((Frame)temp.getHead());
			    return ExecuteSecondBranch(env, globals);
			}
			else {
			temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Globals.FALSE;
			}
		}

		/// <summary>
		/// For a bare IdSymbol reference, defines ClassCompleteName as what MUtils.the_sexecuting
		/// yields for Module and the Ref value, forcing all its solutions, then runs the property
		/// check.
		/// </summary>
		public Flowable ExecuteSecondBranch(Environment env, Globals globals)	{
			((Sexp)env.defineVariable(Symbols.ClassCompleteName, MUtils.the_sexecuting(Symbols.Module, env.lookupVariable(Symbols.Ref)))).forceAllSolutions();
			// The argument list is built right to left with crossCons onto Compound.nil, so
			// CheckWillVariableReferenceBecomeProperty receives exactly ClassCompleteName then
			// PropName.
			return env.lookupVariable(Symbols.CheckWillVariableReferenceBecomeProperty).apply(env.lookupVariable(Symbols.ClassCompleteName).crossCons(env.lookupVariable(Symbols.PropName).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Succeeds when wfeFunctorCheckExpression accepts exp as an IdSymbol form; its operand
		/// list must then hold exactly one item, which BindSingleTail binds to PropName.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			// The helper's non-null result replaces exp and is cast to Compound, so cdr is the
			// operand list after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null) {
			    return BindSingleTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the sole operand to PropName; zero operands or two or more give the empty stream.
		/// Example: operand list (x) binds PropName to x, while (x y) fails.
		/// </summary>
		public Flowable BindSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)	{
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
			    cframe = cframe.addBinding(new Binding(Symbols.PropName, (Flowable)exp.car));

			    
			    return cframe;
			}
		}

		/// <summary>
		/// For a DotSymbol reference, resolves the class part: the SymbolTable's GetType method is
		/// applied to (Class), and its result, wrapped in a one-element list, goes to the
		/// SymbolTable's GetCompleteNameSafe method. That result becomes ClassCompleteName, with
		/// all its solutions forced before the property check runs.
		/// </summary>
		public Flowable ExecuteFirstBranch(Environment env, Globals globals)	{
			((Sexp)env.defineVariable(Symbols.ClassCompleteName, MUtils.the_sexecuting(Symbols.GetCompleteNameSafe, env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Class).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Same final check as ExecuteSecondBranch; only the way ClassCompleteName was obtained
			// differs.
			return env.lookupVariable(Symbols.CheckWillVariableReferenceBecomeProperty).apply(env.lookupVariable(Symbols.ClassCompleteName).crossCons(env.lookupVariable(Symbols.PropName).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Succeeds for a DotSymbol form and hands its operand list to BindPairHead.
		/// </summary>
		public Flowable MatchHeadPair(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null) {
			    return BindPairHead(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two operands: the first is bound to Class, the second is matched by
		/// ExpandStream. Example: operands (A e) bind Class to A and go on with e; operands (A) or
		/// (A b c) give the empty stream.
		/// </summary>
		public Flowable BindPairHead(Compound exp, Frame cframe, Environment env, Globals globals)	{
			if (exp == Compound.nil) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
			    cframe = cframe.addBinding(new Binding(Symbols.Class, (Flowable)exp.car));

			    exp = exp.cdr;
			}
			// After stepping past the first operand, exactly one must remain.
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
			    return ExpandStream(exp.car, cframe, env, globals);
			}
		}

		/// <summary>
		/// Matches the second operand as a one-operand IdSymbol form, binding PropName, then
		/// flatmaps the resulting frames through call label 5, which adds Prop bound to that whole
		/// operand.
		/// </summary>
		public Flowable ExpandStream(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			
			Flowable t_3;
			t_3 = MatchLeadingFunctor(exp, cframe, env, globals);
			Flowable results_17 = t_3;
			 // The state array is exp, env, globals in that order, matching how case 5 of call
			 // unpacks it.
			 return results_17.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals}));
		}

		/// <summary>
		/// Continuation body for label 5: binds Prop to the whole second operand in the frame
		/// produced by MatchLeadingFunctor, so the frame carries Class, PropName and Prop.
		/// </summary>
		public Flowable BindRemainder(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			cframe = cframe.addBinding(new Binding(Symbols.Prop, (Flowable)exp));

			
			return cframe;
		}

		/// <summary>
		/// Same test as MatchFunctorTail: an IdSymbol form with exactly one operand, bound to
		/// PropName by BindSingleElement.
		/// </summary>
		public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null) {
			    return BindSingleElement(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same rule as BindSingleTail: exactly one operand, bound to PropName.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)	{
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
			    cframe = cframe.addBinding(new Binding(Symbols.PropName, (Flowable)exp.car));

			    
			    return cframe;
			}
		}

		/// <summary>
		/// Argument pattern for closureid 2: exactly two arguments, bound in order to
		/// ClassCompleteName and PropName; any other Length() gives the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)	{
			Frame cframe = PairFrame.nil;

			if (exp.Length() != 2) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
			    cframe = cframe.addBinding(new Binding(Symbols.ClassCompleteName, (Flowable)exp.car));

			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(Symbols.PropName, (Flowable)exp.car));

			    exp = exp.cdr;
			}
			return cframe;
		}

		public Flowable EvaluateConditional(Environment env, Globals globals)	{
			return EvaluateConditionalBody(env, globals);
		}

		/// <summary>
		/// Classifies ClassCompleteName by how many DotChar characters its string holds. Exactly
		/// one: the InterfacesManager's IsAutogeneratedPropertyInInterface is asked about
		/// (ClassCompleteName PropName). None: the name must be a user class and ClassCompleteName
		/// + DotString + PropName must be a real variable before that same check runs. Two or more,
		/// or a value that is not a StringAtom, give Globals.FALSE.
		/// </summary>
		public Flowable EvaluateConditionalBody(Environment env, Globals globals)	{
			Sexp value = env.lookupVariable(Symbols.ClassCompleteName).getHead();
			Flowable temp;
			Frame parsingFrame = PairFrame.nil;
			// The one-DotChar pattern is tried first; a string with none fails it in
			// MatchPatternRest and falls through to MatchStringAtom.
			if ((temp = MatchStringPattern(value, parsingFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    env = env.adjoin((Frame)temp.getHead());
			    return MUtils.the_sexecuting(Symbols.IsAutogeneratedPropertyInInterface, env.lookupVariable(Symbols.InterfacesManager)).apply(env.lookupVariable(Symbols.ClassCompleteName).crossCons(env.lookupVariable(Symbols.PropName).crossCons(Compound.nil)), null, globals);
			}
			else if ((temp = MatchStringAtom(value, parsingFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    env = env.adjoin((Frame)temp.getHead());
			    Flowable g;
			    // IsAUserClass receives the result of TypeSymbol applied to the name, and any head
			    // other than Globals.FALSE counts as true.
			    if (env.lookupVariable(Symbols.IsAUserClass).apply(env.lookupVariable(Symbols.TypeSymbol).apply(env.lookupVariable(Symbols.ClassCompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			        g = env.lookupVariable(Symbols.IsARealVariable).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.ClassCompleteName).crossCons(((Sexp)UpgradeSymbols.DotString).crossCons(env.lookupVariable(Symbols.PropName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(Symbols.IsAutogeneratedPropertyInInterface, env.lookupVariable(Symbols.InterfacesManager)).apply(env.lookupVariable(Symbols.ClassCompleteName).crossCons(env.lookupVariable(Symbols.PropName).crossCons(Compound.nil)), null, globals);
			    else
			        g = Globals.FALSE;
			    // g is Globals.FALSE unless both IsAUserClass and IsARealVariable answered
			    // non-FALSE, in which case it is the interface check's own result.
			    return g;
			}
			else {
			temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Globals.FALSE;
			}
		}

		/// <summary>
		/// Converts a StringAtom to its list of characters for MatchSegmentLoop; other values give
		/// the empty stream.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (exp is StringAtom) {
			    return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the segment at the list's head: iseg and exp are the same cell at first.
		/// </summary>
		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)	{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ClassName to a segment covering the whole character list, provided no character
		/// equals DotChar. The SegmentAtom starts empty and setEnd widens it after each accepted
		/// character, so the bound segment grows in place. Example: characters a, b give ClassName
		/// spanning both; a list containing DotChar stops there and ReturnIfNil rejects it because
		/// the list is not exhausted.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	{
			Flowable temp;
			// copyCframe is the frame used for the per-character tests; the ClassName binding
			// lives only in cframe, which is what gets returned.
			Frame copyCframe = cframe;
			SegmentAtom backsub = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.ClassName, (Flowable)backsub));

			while(exp != Compound.nil) {
			    if ((temp = MatchEmptyCheck(exp.car, copyCframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			        exp = exp.cdr;
			        // MatchEmptyCheck returns the frame it was given; if that counts as a
			        // singleton stream the loop goes on with it, otherwise the remaining work is
			        // continued per frame.
			        if (temp.isSingletonStream())
			            copyCframe = (Frame)temp.getHead();
			        else
			        {
			             // Label 4 re-enters MatchSegmentLoop with each produced frame as cframe
			             // and the saved remaining list, so the ClassName binding is made afresh
			             // there.
			             return temp.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals}));
			        }
			    }
			    else {
			        return ReturnIfNil(exp, cframe, env, globals);
			    }
			    // Widening after advancing keeps the segment's end equal to the first character
			    // not yet tested.
			    backsub.setEnd(exp);
			}
			return ReturnIfNil(exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts MatchLiteral: fails on a DotChar and returns cframe for every other character.
		/// </summary>
		public Flowable MatchEmptyCheck(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (MatchLiteral(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Accepts only when the whole list has been consumed.
		/// </summary>
		public Flowable ReturnIfNil(Compound exp, Frame cframe, Environment env, Globals globals)	{
			if (exp == Compound.nil)
			    return cframe;
			else
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when the character equals UpgradeSymbols.DotChar under equalp.
		/// </summary>
		public Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (!exp.equalp(UpgradeSymbols.DotChar)) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Entry for the one-DotChar test: a StringAtom's characters go to MatchPatternLoop,
		/// anything else fails.
		/// </summary>
		public Flowable MatchStringPattern(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (exp is StringAtom) {
			    return MatchCharPattern(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Flowable MatchCharPattern(Compound exp, Frame cframe, Environment env, Globals globals)	{
			return MatchPatternLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans characters up to the first DotChar, binding ProjectName to that prefix, which may
		/// be empty. At a DotChar it hands the rest, DotChar included, to MatchPatternRest with
		/// cframe, which already holds ProjectName; reaching the end without one also goes there
		/// and fails on the empty list. Example: characters a, DotChar, b give ProjectName a.
		/// </summary>
		public Flowable MatchPatternLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	{
			Flowable temp;
			Frame copyCframe = cframe;
			SegmentAtom backsub = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.ProjectName, (Flowable)backsub));

			while(exp != Compound.nil) {
			    if ((temp = MatchPatternItem(exp.car, copyCframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			        exp = exp.cdr;
			        if (temp.isSingletonStream())
			            copyCframe = (Frame)temp.getHead();
			        else
			        {
			             // Label 3 resumes this loop for each frame of a multi-frame result.
			             return temp.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals}));
			        }
			    }
			    else {
			        return MatchPatternRest(exp, cframe, env, globals);
			    }
			    backsub.setEnd(exp);
			}
			return MatchPatternRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts any character except DotChar.
		/// </summary>
		public Flowable MatchPatternItem(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (MatchLeadingLiteral(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Requires the next character to be DotChar, skips it, and starts MatchRestLoop on the
		/// remainder with both iseg and exp at the character after it.
		/// </summary>
		public Flowable MatchPatternRest(Compound exp, Frame cframe, Environment env, Globals globals)	{
			if (exp == Compound.nil || !exp.car.equalp(UpgradeSymbols.DotChar)) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
			    exp = exp.cdr;
			}
			return MatchRestLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ClassName to everything after the DotChar, possibly nothing, and succeeds only if
		/// no further DotChar appears. Example: for a, DotChar, b the rest is b and ReturnIfEnd
		/// sees the exhausted list; with a second DotChar the loop stops early and ReturnIfEnd
		/// returns the empty stream.
		/// </summary>
		public Flowable MatchRestLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	{
			Flowable temp;
			Frame copyCframe = cframe;
			SegmentAtom backsub = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.ClassName, (Flowable)backsub));

			while(exp != Compound.nil) {
			    if ((temp = MatchRestItem(exp.car, copyCframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			        exp = exp.cdr;
			        if (temp.isSingletonStream())
			            copyCframe = (Frame)temp.getHead();
			        else
			        {
			             // Label 2 resumes this loop for each frame of a multi-frame result.
			             return temp.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals}));
			        }
			    }
			    else {
			        return ReturnIfEnd(exp, cframe, env, globals);
			    }
			    backsub.setEnd(exp);
			}
			return ReturnIfEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Same rule as MatchPatternItem: any character but DotChar.
		/// </summary>
		public Flowable MatchRestItem(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (MatchRestLiteral(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable ReturnIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)	{
			if (exp == Compound.nil)
			    return cframe;
			else
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same DotChar test as MatchLiteral, applied to the characters after the DotChar.
		/// </summary>
		public Flowable MatchRestLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (!exp.equalp(UpgradeSymbols.DotChar)) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchLeadingLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (!exp.equalp(UpgradeSymbols.DotChar)) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Argument pattern for closureid 1: exactly one argument, bound to CompleteName.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)	{
			Frame cframe = PairFrame.nil;

			if (exp == Compound.nil || exp.cdr != Compound.nil) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
			    cframe = cframe.addBinding(new Binding(Symbols.CompleteName, (Flowable)exp.car));

			    
			    return cframe;
			}
		}

		public Flowable EvaluateTruth(Environment env, Globals globals)	{
			return EvaluateTruthBody(env, globals);
		}

		/// <summary>
		/// Returns Globals.TRUE when the head of GetHash's result is a SegmentAtom containing at
		/// least one element of type PVariableClassification; a non-segment, an empty segment or
		/// one with no such element gives Globals.FALSE.
		/// </summary>
		public Flowable EvaluateTruthBody(Environment env, Globals globals)	{
			
			Flowable temp;
			Frame parsingFrame = PairFrame.nil;
			// GetHash is called with (CompleteName PropertiesTable), key first.
			if ((temp = MatchSegmentItem(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.CompleteName).crossCons(env.lookupVariable(Symbols.PropertiesTable).crossCons(Compound.nil)), null, globals).getHead(), parsingFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    return Globals.TRUE;
			}
			temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Globals.FALSE;
		}

		/// <summary>
		/// Accepts only a SegmentAtom and matches the list given by its segmentValue.
		/// </summary>
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (exp is SegmentAtom) {
			    return MatchSegmentCollect(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentCollect(Compound exp, Frame cframe, Environment env, Globals globals)	{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches the list for an element that MatchTypedHead accepts. At the first hit it
		/// returns that frame interleaved with a promise (call label 1) that restarts the search
		/// one element further on, so later hits can follow. For a hit, S1 spans the elements
		/// before it and S2 those after. Example: for (a v b) with only v of that type, S1 is (a)
		/// and S2 is (b).
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	{
			// copyCframe keeps the frame without S1, so the search resumed by label 1 binds a
			// fresh S1 segment rather than stacking a second one.
			Frame copyCframe = cframe;
			Flowable temp;
			SegmentAtom backsub = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)backsub));

			while(exp != Compound.nil) {
			    if ((temp = MatchTypedHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			        Flowable results_18 = temp;
			         // The saved state holds the current cell, not its successor; call label 1
			         // steps to its cdr before resuming.
			         return results_18.interleave( new GenericPromise(this, 1, new object[] { exp, iseg, copyCframe, env, globals}));
			    }
			    else {
			        exp = exp.cdr;
			    }
			    backsub.setEnd(exp);
			}
			return MatchTypedHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// Fails on an empty list or when the first element is not of type PVariableClassification
		/// per AMHelper.isType; otherwise binds S2 to the elements after it.
		/// </summary>
		public Flowable MatchTypedHead(Compound exp, Frame cframe, Environment env, Globals globals)	{
			if (exp != Compound.nil) {
			    if (!AMHelper.isType(Symbols.PVariableClassification, exp.car, env, globals)) {
			        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			    exp = exp.cdr;
			}
			else {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to a segment from exp to the end of the list.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Argument pattern for closureid 0: exactly one argument, bound to CompleteName.
		/// </summary>
		public Flowable BindSingleHead(Compound exp, Environment env, Globals globals)	{
			Frame cframe = PairFrame.nil;

			if (exp == Compound.nil || exp.cdr != Compound.nil) {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
			    cframe = cframe.addBinding(new Binding(Symbols.CompleteName, (Flowable)exp.car));

			    
			    return cframe;
			}
		}

		public Flowable EvaluateCheck(Environment env, Globals globals)	{
			return EvaluateCheckBody(env, globals);
		}

		/// <summary>
		/// Same lookup as EvaluateTruthBody, but the segment must contain an element of type
		/// PPropertyClassification.
		/// </summary>
		public Flowable EvaluateCheckBody(Environment env, Globals globals)	{
			
			Flowable temp;
			Frame parsingFrame = PairFrame.nil;
			if ((temp = MatchSegmentValue(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.CompleteName).crossCons(env.lookupVariable(Symbols.PropertiesTable).crossCons(Compound.nil)), null, globals).getHead(), parsingFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    return Globals.TRUE;
			}
			temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Globals.FALSE;
		}

		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)	{
			if (exp is SegmentAtom) {
			    return MatchSegmentRun(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentRun(Compound exp, Frame cframe, Environment env, Globals globals)	{
			return InterleaveSegmentRun(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Counterpart of InterleaveSegments for PPropertyClassification, resumed through call
		/// label 0 instead of label 1.
		/// </summary>
		public Flowable InterleaveSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	{
			Frame copyCframe = cframe;
			Flowable temp;
			SegmentAtom backsub = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)backsub));

			while(exp != Compound.nil) {
			    if ((temp = MatchTypedItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			        Flowable results_18 = temp;
			         return results_18.interleave( new GenericPromise(this, 0, new object[] { exp, iseg, copyCframe, env, globals}));
			    }
			    else {
			        exp = exp.cdr;
			    }
			    backsub.setEnd(exp);
			}
			return MatchTypedItem(exp, cframe, env, globals);
		}

		/// <summary>
		/// Like MatchTypedHead, with PPropertyClassification as the required type.
		/// </summary>
		public Flowable MatchTypedItem(Compound exp, Frame cframe, Environment env, Globals globals)	{
			if (exp != Compound.nil) {
			    if (!AMHelper.isType(Symbols.PPropertyClassification, exp.car, env, globals)) {
			        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			    exp = exp.cdr;
			}
			else {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentItem(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to the elements after the matched one.
		/// </summary>
		public Flowable BindSegmentItem(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created with this closure. Labels 2 to 5 come from flatmap and take the produced frame
		/// from arg; labels 0 and 1 come from interleave promises, ignore arg and resume from the
		/// cdr of the saved cell with the saved frame. Each state array's layout must match the
		/// object[] built where that label is created; an unknown label returns null.
		/// </summary>
		public override Flowable call ( int label, object[] state, Sexp arg ) {
		   Flowable _results_1 = null;
		   switch ( label ) {
		      case 5:
			    _results_1 = BindRemainder((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		         break;
		      case 4:
			    _results_1 = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
		         break;
		      case 3:
			    _results_1 = MatchPatternLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
		         break;
		      case 2:
			    _results_1 = MatchRestLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
		         break;
		      case 1:
			    _results_1 = InterleaveSegments((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
		         break;
		      case 0:
			    _results_1 = InterleaveSegmentRun((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
		         break;
		   }
		   return _results_1;
		}


		/// <summary>
		/// Selects which of the four argument patterns and bodies apply runs; set by the
		/// constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only cid is kept here; env is handed to the ClosureAtom base.
		/// </summary>
		public ClosureFunction(int cid, Environment env, Globals globals)  : base( env ) {
		
		    closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the pattern for closureid (3: one argument as Ref; 2: two as
		/// ClassCompleteName and PropName; 1 and 0: one as CompleteName) and on success runs the
		/// matching body. When the pattern fails, the result depends on exp: CallXOperator yields
		/// the empty stream, any other SymbolAtom is returned as is, and anything else throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
		   Flowable results = null;
		
		   Flowable cframe = null;
		   
		   switch ( closureid ) {
			   case 3: cframe = MatchSingleItem(args, env, globals);
			           if ( cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
			               // env here is the captured closure environment, not the caller's; the
			               // binding frame is layered on top of it.
			               results = EvaluateBody(env.adjoin( (Frame) cframe.getHead() ), globals);
			           }
			           break;
			   case 2: cframe = BindPairArguments(args, env, globals);
			           if ( cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
			               results = EvaluateConditional(env.adjoin( (Frame) cframe.getHead() ), globals);
			           }
			           break;
			   case 1: cframe = BindFirstElement(args, env, globals);
			           if ( cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
			               results = EvaluateTruth(env.adjoin( (Frame) cframe.getHead() ), globals);
			           }
			           break;
			   case 0: cframe = BindSingleHead(args, env, globals);
			           if ( cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
			               results = EvaluateCheck(env.adjoin( (Frame) cframe.getHead() ), globals);
			           }
			           break;
		   }
		   // Only a failed argument match reaches the fallbacks below; a successful match returns
		   // the body's result even when that is Globals.FALSE.
		   if ( cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
		   
		   }
		   else if(exp == Symbols.CallXOperator) {
		   
		       results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		   }
		   else if(exp is SymbolAtom) {
		   
		       results = exp;
		   }
		   else {
		       throw new OutOfTheLanguageException(exp);
		   }
		   return results;
		
		}
		
		/// <summary>
		/// Rebinds the same closure body to another environment; closureid is the only per-instance
		/// state carried over, and globals is passed as null since the constructor does not keep
		/// it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
		   
		    return new ClosureFunction(this.closureid, env, null);
		
		}
	}
}
