/*
 * Rewrites parse-tree expressions for event-handler calls and Sub declarations by matching them
 * into frames of variable bindings, then running a body against those bindings. In apply,
 * closureid picks one argument matcher and one body. A matcher returns a Frame of bindings, or
 * KStream.theEmptyStream when the shape does not fit, and the body runs in the closure environment
 * adjoined with the first frame. Deferred alternatives and per-frame continuations are
 * GenericPromise and GenericInternalFunction objects holding a numeric label and saved state, and
 * the runtime resumes them through call. Bodies pass results through variables defined and set on
 * the environment, so the order of those calls matters.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq {
/// <summary>
/// A closure atom whose behaviour is chosen by closureid, which apply handles for the values 0 to
/// 6. The constructor stores only that id and passes the environment to ClosureAtom, so two
/// instances with the same id and environment behave alike. Each instance is also the
/// DelayedCallInterface target of its own promises and internal functions. That is why every
/// deferred step in this class passes this together with a label number, and why call must map each
/// of those labels back to a method.
/// </summary>
[Serializable]
public class MatchFlow : ClosureAtom {
 /// <summary>
 /// Argument matcher for closure 6. It accepts an argument list of exactly one element and binds
 /// that element to Exp in a fresh frame. Any other length, including an empty list, yields
 /// KStream.theEmptyStream, which apply treats as no match and sends to its fallback handling.
 /// </summary>
 public Flowable MatchExpArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The negated test reads as "the list is non-empty and its tail is nil", which means
		// exactly one argument. For (a b) the cdr is not nil, so the match fails.
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			frame= frame.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Exp ,
			((Flowable)(exp).car)
		));
			// The frame itself is returned as the result stream. apply later takes its head and
			// adjoins it to the closure environment before running ComboCallBody.
			return frame;
		} else {
			// The empty stream, not null, signals failure, because apply compares against
			// theEmptyStream to decide whether to run the body.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body of closure 6. It works out which control a call expression targets and looks up that
	/// control's combo box style, then rewrites the call's event name when a control name was
	/// found. TheCompName and FullCtrlName start as EmptyText, so the style lookups and the final
	/// comparison have a value even when no call shape matches.
	/// </summary>
	public Flowable ComboCallBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.TheCompName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EmptyText))).forceAllSolutions();

		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.FullCtrlName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EmptyText))).forceAllSolutions();

		// This call must come after the two definitions above and before the style checks.
		// ResolveControlName sets TheCompName and FullCtrlName through an environment that adjoins
		// its match frame in front of this one. IsDropDownStyle and IsDropDownListStyle then read
		// FullCtrlName as their key into ComboboxStyles. The returned stream is forced only for
		// these side effects.
		ResolveControlName(env, globals).forceAllSolutions();
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.IsDropDown, IsDropDownStyle(env, globals))).forceAllSolutions();

		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.IsDropDownList, IsDropDownListStyle(env, globals))).forceAllSolutions();
		// IsEqualValue compares TheCompName with EmptyText. When it reports them equal, for
		// example because no call shape matched and the name kept its initial EmptyText, the
		// expression is left alone. Any result head other than Globals.FALSE counts as true.
		if (env.lookupVariable(Symbols.IsEqualValue)
			.apply(
			env.lookupVariable(Symbols.TheCompName)
			.crossCons(
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EmptyText)
			.crossCons(
			(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
			(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {

			// Returns the original expression bound by MatchExpArgs, untouched.
			return env.lookupVariable(Symbols.Exp);
		} else {

			// A control name was found, so the event name inside the call is replaced according to
			// the two style flags defined above.
			return ChangeComboEventCall(env, globals);
		}
	}
	/// <summary>
	/// Picks the replacement event name from the two style flags and hands the rewritten call to
	/// RubyCallEventDefaultCorrection. Dropdown style maps to SelectionChangeCommittedName.
	/// Dropdown-list style, and every other style, maps to SelectedIndexChangedName, because the
	/// third arm tests Globals.TRUE and so serves as the default. NewEventName is defined before
	/// the return statement because that statement reads it back from the environment.
	/// </summary>
	public Flowable ChangeComboEventCall (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NewEventName, env.lookupVariable(Symbols.IsDropDown).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.SelectionChangeCommittedName : env.lookupVariable(Symbols.IsDropDownList).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.SelectedIndexChangedName : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.SelectedIndexChangedName : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();

		// ChangeCallEventName receives the two-element list (Exp NewEventName). Its result is
		// wrapped in a one-element list for RubyCallEventDefaultCorrection, and that call's stream
		// becomes the result of the whole closure.
		return env.lookupVariable(Symbols.RubyCallEventDefaultCorrection)
		.apply(
		env.lookupVariable(Symbols.ChangeCallEventName)
		.apply(
		env.lookupVariable(Symbols.Exp)
		.crossCons(
		env.lookupVariable(Symbols.NewEventName)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
	}
	/// <summary>
	/// Returns Globals.TRUE when the style stored for FullCtrlName in ComboboxStyles equals
	/// CachedConstants.TwoInt or CachedConstants.ComboDropDownListName, and Globals.FALSE
	/// otherwise. Only the head of the GetHash result is inspected. The match frame is discarded,
	/// since neither pattern binds anything.
	/// </summary>
	public Flowable IsDropDownListStyle (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// GetHash is called with the list (FullCtrlName ComboboxStyles). FullCtrlName is expected
		// to have been set by ResolveControlName beforehand; otherwise the key is still EmptyText.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Symbols.GetHash)
		.apply(
		env.lookupVariable(Symbols.FullCtrlName)
		.crossCons(
		env.lookupVariable(Symbols.ComboboxStyles)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
		Flowable flowable = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// A result that is not theEmptyStream counts as a match. The frame itself is not used,
		// because the patterns only compare values.
		if (((flowable = MatchDropDownListStyle(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {

			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		} else {


			flowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	/// <summary>
	/// Two-way alternative. CachedConstants.TwoInt is tried now, and
	/// CachedConstants.ComboDropDownListName is deferred in a promise with label 28. leftframe
	/// keeps the incoming frame, so the deferred branch starts from the same bindings as the first.
	/// </summary>
	public Flowable MatchDropDownListStyle (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe = cframe;
		Flowable res = null;
		res = MatchTwo(exp, cframe, env, globals);
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).interleave(
			(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (28), new object[]
			{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
			)));
	}
	/// <summary>
	/// Second branch of MatchDropDownListStyle, reached only through call label 28. It returns the
	/// frame unchanged when exp is equalp to ComboDropDownListName, and the empty stream otherwise.
	/// </summary>
	public Flowable MatchDropDownListName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ComboDropDownListName)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// First branch of MatchDropDownListStyle. It passes the frame through when exp is equalp to
	/// CachedConstants.TwoInt, so both a numeric-looking constant and a named one are accepted as
	/// the same style.
	/// </summary>
	public Flowable MatchTwo (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.TwoInt)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Same check as IsDropDownListStyle, but for the dropdown style: the value stored for
	/// FullCtrlName must equal CachedConstants.ZeroInt or CachedConstants.ComboDropDownName. The
	/// GetHash lookup is repeated here rather than shared, so each flag makes its own query.
	/// </summary>
	public Flowable IsDropDownStyle (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Symbols.GetHash)
		.apply(
		env.lookupVariable(Symbols.FullCtrlName)
		.crossCons(
		env.lookupVariable(Symbols.ComboboxStyles)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
		Flowable flowable = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((flowable = MatchDropDownStyle(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {

			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		} else {


			flowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	/// <summary>
	/// Tries CachedConstants.ZeroInt at once and defers CachedConstants.ComboDropDownName to
	/// promise label 27. Both branches start from the same incoming frame.
	/// </summary>
	public Flowable MatchDropDownStyle (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe = cframe;
		Flowable res = null;
		res = MatchZero(exp, cframe, env, globals);
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).interleave(
			(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (27), new object[]
			{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
			)));
	}
	/// <summary>
	/// Deferred branch behind label 27. It is a pure equalp test that adds no bindings.
	/// </summary>
	public Flowable MatchDropDownName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ComboDropDownName)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Immediate branch of MatchDropDownStyle. It returns cframe itself on an equalp match, so the
	/// caller sees a non-empty result.
	/// </summary>
	public Flowable MatchZero (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ZeroInt)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Tries three call shapes on the head of Exp in a fixed order: With first, then Item, then
	/// plain identifier. It runs the name setter for the first shape that matches. Only the first
	/// frame of a match is used, and further solutions are ignored. When no shape matches it
	/// returns Compound.nil and leaves TheCompName and FullCtrlName as they were.
	/// </summary>
	public Flowable ResolveControlName (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Symbols.Exp).getHead();
		Flowable flowable = null;

		// Each attempt starts from the empty PairFrame.nil frame, so bindings from a failed
		// earlier shape never leak into the next attempt.
		if (((flowable = MatchWithPattern(sexp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// The local env is replaced by one that adjoins the match frame, which gives
			// SetNameFromWith access to CompName and the other bound parts. The caller's
			// environment variable is not reassigned, because only the parameter changes.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
			return SetNameFromWith(env, globals);
		} else if (((flowable = MatchItemPattern(sexp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
			return SetNameFromItem(env, globals);
		} else if (((flowable = MatchPlainIdPattern(sexp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
			return SetNameFromPlainId(env, globals);
		} else {


			flowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Compound.nil is the "no shape matched" result. ComboCallBody only forces it and
			// never inspects the value.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}

	/// <summary>
	/// Derives names for the plain-identifier call form. TheCompName becomes StringName applied to
	/// the CompName segment's elements; crossAppend splices the segment into the argument list.
	/// FullCtrlName is then CurrentModuleName, DotSeparator and TheCompName joined by StringAppend.
	/// When IsControlArrayCheck on IdRef of the name is not FALSE, it is instead CurrentModuleName,
	/// DotUnderscoreSeparator, TheCompName and ZeroUnderscoreSuffix.
	/// </summary>
	public Flowable SetNameFromPlainId (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// setVariable is used, not defineVariable, because the binding was created by
		// ComboCallBody; updating it there is how the name reaches the caller.
		env.setVariable(Symbols.TheCompName, env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
		// The ternary picks between two setVariable calls, and whichever runs supplies the
		// method's result. Only a head that is exactly Globals.FALSE selects the plain
		// DotSeparator form.
		return env.lookupVariable(Symbols.IsControlArrayCheck)
		.apply(
		env.lookupVariable(Symbols.IdRef)
		.apply(
		env.lookupVariable(Symbols.TheCompName)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(
		Symbols.FullCtrlName, env.lookupVariable(Symbols.StringAppend)
		.apply(
		env.lookupVariable(Symbols.CurrentModuleName)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.DotSeparator)
		.crossCons(
		env.lookupVariable(Symbols.TheCompName)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)) : env.setVariable(
		Symbols.FullCtrlName, env.lookupVariable(Symbols.StringAppend)
		.apply(
		env.lookupVariable(Symbols.CurrentModuleName)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.DotUnderscoreSeparator)
		.crossCons(
		env.lookupVariable(Symbols.TheCompName)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ZeroUnderscoreSuffix)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
	}
	/// <summary>
	/// Entry point of the plain-identifier shape. wfeCheckExpression yields a non-null value for an
	/// acceptable expression, which is then walked element by element as a Compound. A null result
	/// means no match.
	/// </summary>
	public Flowable MatchPlainIdPattern (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null) {
			return MatchPlainIdElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the call head (CallSymbol or FuncallSymbol). For each frame that produces, it
	/// continues with the rest of the list through label 26. An empty list has no head and fails at
	/// once.
	/// </summary>
	public Flowable MatchPlainIdElements (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp)!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			// flatmap runs the label-26 continuation once per frame from the head match, passing
			// each frame to call as arg. The saved state holds the list tail, env and globals, in
			// that order.
			return MatchPlainIdCallHead(
				(exp).car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(26),new object[]{
			((exp).cdr),env,globals})));
		}
	}
	/// <summary>
	/// Matches the second element, the identifier, and continues through label 25 to bind whatever
	/// follows as Params. A call whose list ends right after the head fails here, so an identifier
	/// is always required.
	/// </summary>
	public Flowable MatchPlainIdRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp)!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			return MatchPlainIdSymbol(
				(exp).car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(25),new object[]{
			((exp).cdr),env,globals})));
		}
	}
	/// <summary>
	/// Binds Params for the plain-identifier form. The same list is passed as both cursor
	/// arguments, matching the two-cursor signature used by the scanners.
	/// </summary>
	public Flowable BindPlainIdParams (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindPlainIdParamsSegment(
			exp,exp,cframe,env,globals);
	}
	public Flowable BindPlainIdParamsSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Params covers the whole remaining list, from exp to the end (Compound.nil), so it
			// may hold zero or more arguments and this step never fails. For (call (id "A_B") x
			// y), Params is the segment (x y).
			return cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Params ,
			((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
		));
	}
	/// <summary>
	/// The element must be an IdSymbol functor expression. Its argument list (the cdr) is passed
	/// on, and any other element fails.
	/// </summary>
	public Flowable MatchPlainIdSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol))!=null) {
			return MatchPlainIdSingleArg(
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires the id to carry exactly one argument; (id) and (id a b) both give the empty stream.
	/// </summary>
	public Flowable MatchPlainIdSingleArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return MatchPlainIdName(
				(exp).car,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Splits the identifier string first. Then, through label 24, it adds an Evt binding holding
	/// the whole string atom to every frame the split produced.
	/// </summary>
	public Flowable MatchPlainIdName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable res=null;
		res=MatchPlainIdString(exp,cframe,env,globals);
		return res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(24),new object[]{
			(exp),env,globals})));
	}
	/// <summary>
	/// Reached through label 24. It binds Evt to the unsplit string, so later code can use the full
	/// text alongside CompName and EventName.
	/// </summary>
	public Flowable BindPlainIdEvent (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Evt ,
			(Flowable)exp
		));
		return cframe;

	}
	/// <summary>
	/// Only a StringAtom is accepted. Its characters are turned into a list by toCharList, so the
	/// scanners can walk them one cell at a time.
	/// </summary>
	public Flowable MatchPlainIdString (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
			return MatchPlainIdChars(
				((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts the name scan with both cursors on the first character. The first argument is the
	/// moving position and the second is the segment start.
	/// </summary>
	public Flowable MatchPlainIdChars (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return ScanPlainIdCompName(
			exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Finds a split of the character list into CompName, one underscore, and an EventName
	/// containing no underscore. CompName is a SegmentAtom from iseg to the current position. It is
	/// placed in cframe before the loop, and its end is then moved with setEnd, so the frame sees
	/// the final extent. Example, "A_B_C": the split at index 1 fails because "B_C" holds another
	/// underscore, so CompName grows to "A_B", and the split at index 3 succeeds with EventName
	/// "C".
	/// </summary>
	public Flowable ScanPlainIdCompName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Flowable res=null;
		// The segment starts empty, with start and end on the same cell, and the loop below widens
		// it.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.CompName ,
			segatom
		));

		// Each pass tries to split at the current character. When that fails, the character joins
		// CompName and the cursor moves on.
		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			if ((res=MatchPlainIdUnderscore(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// On a successful split, the remaining splits are deferred. Label 23 restarts the
				// scan one character later from leftframe, the frame without this CompName
				// binding. Because the method returns here, this segment is never moved again, and
				// each alternative builds its own.
				return res.interleave(
					(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (23), new object[]
					{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
					)));
			} else {
				// Advancing exp and moving the segment end together keeps CompName equal to all
				// characters before the cursor.
				exp=(exp).cdr;
				segatom.setEnd(
					exp);
			}
		}
		// Here exp is Compound.nil, so MatchPlainIdUnderscore returns the empty stream. A name
		// without any underscore therefore never matches, and neither does an empty string.
		return MatchPlainIdUnderscore(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when the current character is CachedConstants.CharAtomUnderscore. It consumes
	/// that character and scans the remainder as the event name. A nil list fails.
	/// </summary>
	public Flowable MatchPlainIdUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)))) {
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return ScanPlainIdEventName(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds EventName to the segment after the underscore and requires every remaining character
	/// to differ from the underscore. On an underscore it stops and returns MatchPlainIdEnd, which
	/// fails because characters remain. At the end of the list it returns cframe. An empty
	/// remainder, as in "Combo1_", gives an empty EventName and still matches.
	/// </summary>
	public Flowable ScanPlainIdEventName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable res=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.EventName ,
			segatom
		));

		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			// Per-character checks run against leftframe, the frame without the EventName binding,
			// and do not change it. The EventName binding lives only in cframe.
			if ((res=MatchPlainIdNonUnderscore((exp).car,leftframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// A single resulting frame simply becomes the new leftframe, and the loop goes on.
				// A result with several frames instead continues per frame through label 22, each
				// restarting at the next character with the same segment start.
				if (res.isSingletonStream()) {
					leftframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
				} else {
					return res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(22),new object[]{
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg),env,globals})));
				}
			} else {
				// A rejected character ends the scan early. Since exp is not nil at this point,
				// MatchPlainIdEnd yields the empty stream.
				return MatchPlainIdEnd(
					exp,cframe,env,globals);
			}
			exp=(exp).cdr;
			segatom.setEnd(
				exp);
		}
		// The loop reached the end of the list, so MatchPlainIdEnd returns cframe carrying the
		// EventName binding.
		return MatchPlainIdEnd(
			exp,cframe,env,globals);
	}
	/// <summary>
	/// Inverts MatchPlainIdUnderscoreChar. It returns cframe for any character other than the
	/// underscore, and the empty stream for the underscore itself.
	/// </summary>
	public Flowable MatchPlainIdNonUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((MatchPlainIdUnderscoreChar(exp,cframe,env,globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Accepts only an exhausted list, which anchors the event name to the end of the string.
	/// </summary>
	public Flowable MatchPlainIdEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return cframe;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Character test used by MatchPlainIdNonUnderscore; it compares with equalp against
	/// CachedConstants.CharAtomUnderscore.
	/// </summary>
	public Flowable MatchPlainIdUnderscoreChar (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// The call head may be CallSymbol, tried now, or FuncallSymbol, deferred as label 21. Neither
	/// test binds anything; they only decide whether the head is acceptable.
	/// </summary>
	public Flowable MatchPlainIdCallHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe = cframe;
		Flowable res = null;
		res = MatchPlainIdCall(exp, cframe, env, globals);
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).interleave(
			(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (21), new object[]
			{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
			)));
	}
	/// <summary>
	/// Deferred half of MatchPlainIdCallHead. It accepts the bare FuncallSymbol, or a typed
	/// expression (typedExpressionp) whose getExpression is equalp to FuncallSymbol.
	/// </summary>
	public Flowable MatchPlainIdFuncall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.FuncallSymbol)|| (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.FuncallSymbol))))) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}
	/// <summary>
	/// Immediate half of MatchPlainIdCallHead. It applies the same bare-or-typed rule as
	/// MatchPlainIdFuncall, but with CallSymbol.
	/// </summary>
	public Flowable MatchPlainIdCall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol)))) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Derives names for the Item form. TheItem is the result of applying, to the bound Item, the
	/// function that MUtils.the_sexecuting returns for GetExprFromRes and FormatExpression.
	/// TheCompName is built from CompName as in SetNameFromPlainId. FullCtrlName is
	/// GetCompleteNameSafe of GetType of TheItem, both resolved on SymbolTableRef, joined with
	/// DotSeparator and TheCompName. This form makes no control-array check.
	/// </summary>
	public Flowable SetNameFromItem (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.TheItem, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetExprFromRes, env.lookupVariable(Symbols.FormatExpression)).apply(env.lookupVariable(Symbols.Item).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();


		// TheCompName must be set before the next statement, which reads it back to build
		// FullCtrlName.
		env.setVariable(Symbols.TheCompName, env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
		// Returns setVariable's result, which ResolveControlName passes back to ComboCallBody to
		// be forced.
		return env.setVariable(Symbols.FullCtrlName, env.lookupVariable(Symbols.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteNameSafe, env.lookupVariable(Symbols.SymbolTableRef)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTableRef)).apply(env.lookupVariable(Symbols.TheItem).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.DotSeparator).crossCons(env.lookupVariable(Symbols.TheCompName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
	}
	/// <summary>
	/// Entry point of the Item shape. It uses the same head and parameter handling as the
	/// plain-identifier shape, but the second element is a DotSymbol expression holding the item
	/// and the identifier.
	/// </summary>
	public Flowable MatchItemPattern (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null) {
			return MatchItemElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the head, then through label 20 the rest of the list for every head frame.
	/// </summary>
	public Flowable MatchItemElements (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp)!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			return MatchItemCallHead(
				(exp).car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(20),new object[]{
			((exp).cdr),env,globals})));
		}
	}
	/// <summary>
	/// Requires a second element, which is matched as a DotSymbol expression. Whatever follows it
	/// is bound to Params through label 19, and an empty tail fails.
	/// </summary>
	public Flowable MatchItemRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp)!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			return MatchItemDot(
				(exp).car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(19),new object[]{
			((exp).cdr),env,globals})));
		}
	}
	/// <summary>
	/// Params for the Item form: the tail after the DotSymbol element, possibly empty.
	/// </summary>
	public Flowable BindItemParams (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindItemParamsSegment(
			exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds Params to a SegmentAtom spanning from exp to the end of the list. It always succeeds
	/// and returns the extended frame.
	/// </summary>
	public Flowable BindItemParamsSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Params ,
			((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
		));
	}
	/// <summary>
	/// Accepts only a DotSymbol functor expression and passes its argument list on.
	/// </summary>
	public Flowable MatchItemDot (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotSymbol))!=null) {
			return MatchItemDotArgs(
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The DotSymbol expression must have exactly two arguments. The first is bound to Item with no
	/// check on its shape, and the second must be an IdSymbol expression. With one argument the
	/// second test fails. With three, the cdr of the remaining list is not nil, so the match fails.
	/// </summary>
	public Flowable MatchItemDotArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Item ,
			((Flowable)(exp).car)
		));

			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return MatchItemId(
				(exp).car,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The identifier inside the DotSymbol expression, checked as an IdSymbol functor.
	/// </summary>
	public Flowable MatchItemId (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol))!=null) {
			return MatchItemIdSingleArg(
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Exactly one argument is allowed inside the id, as in the plain form.
	/// </summary>
	public Flowable MatchItemIdSingleArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return MatchItemName(
				(exp).car,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Splits the id's string and, through label 18, adds Evt to each resulting frame.
	/// </summary>
	public Flowable MatchItemName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable res=null;
		res=MatchItemString(exp,cframe,env,globals);
		return res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(18),new object[]{
			(exp),env,globals})));
	}
	/// <summary>
	/// Binds Evt to the full string atom. It is reached only through label 18.
	/// </summary>
	public Flowable BindItemEvent (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Evt ,
			(Flowable)exp
		));
		return cframe;
	}
	/// <summary>
	/// Non-string id arguments fail. A StringAtom is turned into its character list.
	/// </summary>
	public Flowable MatchItemString (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
			return MatchItemChars(
				((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Flowable MatchItemChars (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return ScanItemCompName(
			exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Same split as ScanPlainIdCompName, for the Item form: CompName before the last underscore,
	/// EventName after it. Later splits are deferred through label 17, which resumes one character
	/// on from leftframe.
	/// </summary>
	public Flowable ScanItemCompName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Flowable res=null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.CompName ,
			segatom
		));

		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			if ((res=MatchItemUnderscore(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return res.interleave(
					(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (17), new object[]
					{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
					)));
			} else {
				exp=(exp).cdr;
				segatom.setEnd(
					exp);
			}
		}
		return MatchItemUnderscore(exp,cframe,env,globals);
	}
	/// <summary>
	/// Consumes one underscore and hands the rest to ScanItemEventName. It fails on any other
	/// character or on an empty list.
	/// </summary>
	public Flowable MatchItemUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)))) {
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return ScanItemEventName(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Event-name scan for the Item form. Results with more than one frame resume through label 16.
	/// It succeeds only if no underscore follows the split point.
	/// </summary>
	public Flowable ScanItemEventName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable res=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.EventName ,
			segatom
		));

		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			if ((res=MatchItemNonUnderscore((exp).car,leftframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (res.isSingletonStream()) {
					leftframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
				} else {
					return res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(16),new object[]{
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg),env,globals})));
				}
			} else {
				return MatchItemEnd(
					exp,cframe,env,globals);
			}
			exp=(exp).cdr;
			segatom.setEnd(
				exp);
		}
		return MatchItemEnd(
			exp,cframe,env,globals);
	}
	/// <summary>
	/// The passing branch is taken for any character except the underscore; this keeps underscores
	/// out of EventName.
	/// </summary>
	public Flowable MatchItemNonUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((MatchItemUnderscoreChar(exp,cframe,env,globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// End-of-list check that closes the Item event-name scan.
	/// </summary>
	public Flowable MatchItemEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return cframe;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Underscore test shared by the Item scanners.
	/// </summary>
	public Flowable MatchItemUnderscoreChar (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Head of the Item form: CallSymbol is tested now, and FuncallSymbol is deferred through label
	/// 15.
	/// </summary>
	public Flowable MatchItemCallHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe = cframe;
		Flowable res = null;
		res = MatchItemCall(exp, cframe, env, globals);
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).interleave(
			(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (15), new object[]
			{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
			)));
	}
	/// <summary>
	/// Deferred FuncallSymbol test for the Item form. It accepts the bare symbol or a typed
	/// expression wrapping it.
	/// </summary>
	public Flowable MatchItemFuncall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.FuncallSymbol)|| (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.FuncallSymbol))))) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}
	/// <summary>
	/// Immediate CallSymbol test for the Item form, with the same typed-expression allowance.
	/// </summary>
	public Flowable MatchItemCall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol)))) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Derives names for the With form. TheCompName comes from CompName, and Item is defined as the
	/// first entry of WithExpressionStack (see GetWithFirst). FullCtrlName is GetCompleteName of
	/// that Item, resolved on SymbolTableRef, followed by DotSeparator and TheCompName.
	/// </summary>
	public Flowable SetNameFromWith (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.setVariable(Symbols.TheCompName, env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();

		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.Item, GetWithFirst(env, globals))).forceAllSolutions();
		// Item is looked up here, so its defineVariable on the line above must come first. This
		// form uses GetCompleteName rather than GetCompleteNameSafe, and makes no control-array
		// check.
		return env.setVariable(Symbols.FullCtrlName, env.lookupVariable(Symbols.StringAppend)
		.apply(
		Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTableRef))
		.apply(
		env.lookupVariable(Symbols.Item)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.DotSeparator)
		.crossCons(
		env.lookupVariable(Symbols.TheCompName)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
	}
	/// <summary>
	/// Returns the first element of the SegmentAtom held by WithExpressionStack. If the stack's
	/// head is not a SegmentAtom, or the segment is empty, the WithExpressionStack value itself is
	/// returned instead.
	/// </summary>
	public Flowable GetWithFirst (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Symbols.WithExpressionStack).getHead();
		Flowable flowable = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// MatchWithSegment binds both First and Rest, but only First is read afterwards.
		if (((flowable = MatchWithSegment(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
			// First is looked up in the environment adjoined with the match frame, which is the
			// only place it is bound.
			return env.lookupVariable(Symbols.First);
		} else {
			flowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
			// Fallback: the whole stack stream is returned as it is.
			return env.lookupVariable(Symbols.WithExpressionStack);
		}
	}
	/// <summary>
	/// Accepts only a SegmentAtom and matches against its current contents, taken from
	/// segmentValue.
	/// </summary>
	public Flowable MatchWithSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
			return MatchWithFirst(
				((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds First to the head of the list and passes the tail on. An empty list fails, which sends
	/// GetWithFirst to its fallback.
	/// </summary>
	public Flowable MatchWithFirst (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.First ,
			((Flowable)(exp).car)
		));

			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindWithRest(
			exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds Rest to the tail as a segment ending at Compound.nil. It always succeeds, even for a
	/// one-element stack where the tail is empty.
	/// </summary>
	public Flowable BindWithRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Rest ,
			((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
		));
	}
	/// <summary>
	/// Entry point of the With shape. It has the same head and Params handling as the other call
	/// shapes, with a DotWithSymbol expression as the second element.
	/// </summary>
	public Flowable MatchWithPattern (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null) {
			return MatchWithElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the head, then label 14 continues with the tail for each head frame.
	/// </summary>
	public Flowable MatchWithElements (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp)!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			return MatchWithCallHead(
				(exp).car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(14),new object[]{
			((exp).cdr),env,globals})));
		}
	}
	/// <summary>
	/// The second element must be a DotWithSymbol expression. The following elements go to Params
	/// through label 13, and an empty tail fails.
	/// </summary>
	public Flowable MatchWithRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp)!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			return MatchWithDot(
				(exp).car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(13),new object[]{
			((exp).cdr),env,globals})));
		}
	}
	/// <summary>
	/// Params for the With form: everything after the DotWithSymbol element.
	/// </summary>
	public Flowable BindWithParams (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindWithParamsSegment(
			exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Always succeeds, extending cframe with a Params segment that runs to the end of the list.
	/// </summary>
	public Flowable BindWithParamsSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Params ,
			((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
		));
	}
	/// <summary>
	/// Accepts a DotWithSymbol functor. Unlike the DotSymbol form, it carries no object argument,
	/// only the identifier.
	/// </summary>
	public Flowable MatchWithDot (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotWithSymbol))!=null) {
			return MatchWithDotSingleArg(
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly one argument inside the DotWithSymbol expression.
	/// </summary>
	public Flowable MatchWithDotSingleArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return MatchWithId(
				(exp).car,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// That argument must itself be an IdSymbol expression.
	/// </summary>
	public Flowable MatchWithId (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol))!=null) {
			return MatchWithIdSingleArg(
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The id must wrap exactly one argument, which goes on to the string split.
	/// </summary>
	public Flowable MatchWithIdSingleArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return MatchWithString(
				(exp).car,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Non-strings fail; strings become character lists for ScanWithCompName.
	/// </summary>
	public Flowable MatchWithString (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
			return MatchWithChars(
				((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Flowable MatchWithChars (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return ScanWithCompName(
			exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// CompName/underscore/EventName split for the With form, with further splits resuming from
	/// leftframe through label 12. For "Text1_Change", CompName covers "Text1" and EventName covers
	/// "Change".
	/// </summary>
	public Flowable ScanWithCompName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Flowable res=null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.CompName ,
			segatom
		));

		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			if ((res=MatchWithUnderscore(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return res.interleave(
					(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (12), new object[]
					{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
					)));
			} else {
				exp=(exp).cdr;
				segatom.setEnd(
					exp);
			}
		}
		return MatchWithUnderscore(exp,cframe,env,globals);
	}
	/// <summary>
	/// Needs an underscore at the cursor; nil or any other character fails.
	/// </summary>
	public Flowable MatchWithUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)))) {
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return ScanWithEventName(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// EventName scan for the With form. Label 11 continues per frame when a character check
	/// returns several frames.
	/// </summary>
	public Flowable ScanWithEventName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable res=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.EventName ,
			segatom
		));

		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			if ((res=MatchWithNonUnderscore((exp).car,leftframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (res.isSingletonStream()) {
					leftframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
				} else {
					return res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(11),new object[]{
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg),env,globals})));
				}
			} else {
				return MatchWithEnd(
					exp,cframe,env,globals);
			}
			exp=(exp).cdr;
			segatom.setEnd(
				exp);
		}
		return MatchWithEnd(
			exp,cframe,env,globals);
	}
	/// <summary>
	/// Passes non-underscore characters and rejects the underscore.
	/// </summary>
	public Flowable MatchWithNonUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((MatchWithUnderscoreChar(exp,cframe,env,globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Succeeds only at the end of the character list.
	/// </summary>
	public Flowable MatchWithEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return cframe;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Underscore comparison used by the With scanners.
	/// </summary>
	public Flowable MatchWithUnderscoreChar (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// With-form head: CallSymbol is tried first, and FuncallSymbol is deferred through label 10.
	/// </summary>
	public Flowable MatchWithCallHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe = cframe;
		Flowable res = null;
		res = MatchWithCall(exp, cframe, env, globals);
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).interleave(
			(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (10), new object[]
			{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
			)));
	}
	/// <summary>
	/// Deferred FuncallSymbol test for the With form, bare or typed.
	/// </summary>
	public Flowable MatchWithFuncall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.FuncallSymbol)|| (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.FuncallSymbol))))) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}
	/// <summary>
	/// Immediate CallSymbol test for the With form, bare or typed.
	/// </summary>
	public Flowable MatchWithCall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol)))) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Argument matcher for closure 1: exactly one argument, which is bound to SubDecl.
	/// </summary>
	public Flowable MatchSubDeclArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Same exactly-one-element test as MatchExpArgs; an empty list or a longer list gives the
		// empty stream.
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			frame= frame.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.SubDecl ,
			((Flowable)(exp).car)
		));
			return frame;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body of closure 1. It installs helper closures from this class under GetSubName (closure 2,
	/// then closure 3), GetCmbStyle (closure 4) and SimpleTransformation (closure 5). It then
	/// computes ComboStyle by calling GetCmbStyle with no arguments, which needs SubDecl and
	/// GetSubName already in scope. The two style flags are derived from ComboStyle, and the chosen
	/// event name is passed to SimpleTransformation, whose result is applied to the one-element
	/// list (SubDecl).
	/// </summary>
	public Flowable ComboSubBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.GetSubName, (Flowable)new MatchFlow(2,env,globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.GetSubName, (Flowable)new MatchFlow(3,env,globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.GetCmbStyle, (Flowable)new MatchFlow(4,env,globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.SimpleTransformation, (Flowable)new MatchFlow(5,env,globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.ComboStyle, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.GetCmbStyle).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)))).forceAllSolutions();

		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.IsDropDown, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsDropDownComboStyle(env, globals)))).forceAllSolutions();

		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.IsDropDownList, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsDropDownListComboStyle(env, globals)))).forceAllSolutions();

		Flowable flowable;
		// Dropdown style wins over dropdown-list when both flags are set; its event-name list
		// holds SelectionChangeCommittedName.
		if (env.lookupVariable(Symbols.IsDropDown).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			// CompoundSlot041 is built on first use and stored in CachedConstants, so later calls
			// reuse the same one-element list. SimpleTransformation is applied twice: first to the
			// event-name list, then its result to (SubDecl).
			flowable= env.lookupVariable(Symbols.SimpleTransformation).apply((CachedConstants.CompoundSlot041 != null) ? CachedConstants.CompoundSlot041 : (CachedConstants.CompoundSlot041 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.SelectionChangeCommittedName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.apply(
		env.lookupVariable(Symbols.SubDecl)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		} else if (env.lookupVariable(Symbols.IsDropDownList).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			// Dropdown-list style uses SelectedIndexChangedName, cached in CompoundSlot042.
			flowable= env.lookupVariable(Symbols.SimpleTransformation).apply((CachedConstants.CompoundSlot042 != null) ? CachedConstants.CompoundSlot042 : (CachedConstants.CompoundSlot042 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.SelectedIndexChangedName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.apply(
		env.lookupVariable(Symbols.SubDecl)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		} else if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			// Default arm, testing Globals.TRUE: every remaining style also gets
			// SelectedIndexChangedName, sharing CompoundSlot042 with the branch above.
			flowable= env.lookupVariable(Symbols.SimpleTransformation).apply((CachedConstants.CompoundSlot042 != null) ? CachedConstants.CompoundSlot042 : (CachedConstants.CompoundSlot042 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.SelectedIndexChangedName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.apply(
		env.lookupVariable(Symbols.SubDecl)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		} else flowable=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		// The stream from the chosen branch is the result of closure 1.
		return flowable;
	}
	/// <summary>
	/// Same decision as IsDropDownListStyle, but the value tested is ComboStyle, computed from the
	/// Sub declaration, rather than a GetHash lookup keyed by FullCtrlName.
	/// </summary>
	public Flowable IsDropDownListComboStyle (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Symbols.ComboStyle).getHead();
		Flowable flowable = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((flowable = MatchDropDownListComboStyle(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {

			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		} else {


			flowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	/// <summary>
	/// TwoInt is tested now, and ComboDropDownListName is deferred to label 9.
	/// </summary>
	public Flowable MatchDropDownListComboStyle (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe = cframe;
		Flowable res=null;
		res=MatchComboTwo(exp,cframe,env,globals);
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).interleave(
			(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (9), new object[]
			{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
			)));
	}
	/// <summary>
	/// Deferred branch for label 9: equalp to ComboDropDownListName.
	/// </summary>
	public Flowable MatchDropDownListComboName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ComboDropDownListName)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Immediate branch: equalp to TwoInt.
	/// </summary>
	public Flowable MatchComboTwo (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.TwoInt)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Dropdown test on ComboStyle: ZeroInt or ComboDropDownName gives Globals.TRUE, anything else
	/// Globals.FALSE.
	/// </summary>
	public Flowable IsDropDownComboStyle (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Symbols.ComboStyle).getHead();
		Flowable flowable = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((flowable = MatchDropDownComboStyle(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {

			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		} else {


			flowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	/// <summary>
	/// ZeroInt is tested now, and ComboDropDownName is deferred to label 8.
	/// </summary>
	public Flowable MatchDropDownComboStyle (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe = cframe;
		Flowable res=null;
		res=MatchComboZero(exp,cframe,env,globals);
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).interleave(
			(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (8), new object[]
			{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
			)));
	}
	/// <summary>
	/// Deferred branch for label 8: equalp to ComboDropDownName.
	/// </summary>
	public Flowable MatchDropDownComboName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ComboDropDownName)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Immediate branch: equalp to ZeroInt.
	/// </summary>
	public Flowable MatchComboZero (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ZeroInt)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Argument matcher for closure 5: exactly one argument, which is bound to SubName.
	/// </summary>
	public Flowable MatchSubNameArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			frame= frame.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.SubName ,
			((Flowable)(exp).car)
		));
			return frame;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Body of closure 5. It applies DefaultRubyEventMigrationFun to the four-element list (SubName
	/// SystemEventArgsTypeName EventHandlerTypeName
	/// RubyEventCorrectionJustChangeToDefaultWfcArguments). ComboSubBody calls this closure with an
	/// event name as SubName and applies the returned value to (SubDecl), so the result must itself
	/// accept apply.
	/// </summary>
	public Flowable SimpleTransformationBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.lookupVariable(Symbols.DefaultRubyEventMigrationFun)
		.apply(
		env.lookupVariable(Symbols.SubName)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.SystemEventArgsTypeName)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EventHandlerTypeName)
		.crossCons(
		env.lookupVariable(Symbols.RubyEventCorrectionJustChangeToDefaultWfcArguments)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
	}
	/// <summary>
	/// Body of closure 4, which takes no arguments. CtrlName is CurrentModuleName, DotSeparator and
	/// the name from GetControlName joined by StringAppend. The result is the GetHash lookup of
	/// CtrlName in ComboboxStyles. CtrlName is defined first because the lookup reads it back from
	/// the environment.
	/// </summary>
	public Flowable GetComboStyleBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.CtrlName, env.lookupVariable(Symbols.StringAppend)
		.apply(
		env.lookupVariable(Symbols.CurrentModuleName)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.DotSeparator)
		.crossCons(
		GetControlName(env, globals)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
		return env.lookupVariable(Symbols.GetHash)
		.apply(
		env.lookupVariable(Symbols.CtrlName)
		.crossCons(
		env.lookupVariable(Symbols.ComboboxStyles)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
	}
	/// <summary>
	/// Gets a control name from the Sub declaration by applying GetSubName to (SubDecl) and
	/// examining the head of the result. A string that splits as name, underscore and event name
	/// with no further underscore goes through ControlNameFromSub. Any other value is returned
	/// unchanged via the S binding. For "Combo1_Click", CName covers "Combo1"; for "Combo1", the
	/// string itself comes back.
	/// </summary>
	public Flowable GetControlName (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Symbols.GetSubName)
		.apply(
		env.lookupVariable(Symbols.SubDecl)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
		Flowable flowable = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The split pattern is tried first. Adjoining its frame makes CName and EName visible to
		// ControlNameFromSub.
		if (((flowable = MatchSubNameString(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
			return ControlNameFromSub(env, globals);
		} else if (((flowable = BindWholeName(sexp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
			return env.lookupVariable(Symbols.S);
		} else {
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedConstants.MatchCaseKey);
		}
	}
	/// <summary>
	/// Binds S to expr with no check, so it cannot fail.
	/// </summary>
	public Flowable BindWholeName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(
		new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		Symbols.S ,
		(Flowable)expr
	));
		return cframe;
	}
	/// <summary>
	/// Defines TheCompName as StringName of the CName segment. If IsControlArrayCheck on IdRef of
	/// that name is FALSE, the name is returned as it is. Otherwise the result is UnderscoreText,
	/// the name and ZeroUnderscoreSuffix joined by StringAppend.
	/// </summary>
	public Flowable ControlNameFromSub (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Symbols.TheCompName, env.lookupVariable(Symbols.StringName)
		.apply(
		env.lookupVariable(Symbols.CName)
		.crossAppend(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
		// The returned stream is spliced by GetComboStyleBody into its CtrlName string, so it has
		// to hold a single text value.
		return env.lookupVariable(Symbols.IsControlArrayCheck)
		.apply(
		env.lookupVariable(Symbols.IdRef)
		.apply(
		env.lookupVariable(Symbols.TheCompName)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.TheCompName) : env.lookupVariable(Symbols.StringAppend)
		.apply(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.UnderscoreText)
		.crossCons(
		env.lookupVariable(Symbols.TheCompName)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ZeroUnderscoreSuffix)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
	}
	/// <summary>
	/// Only a StringAtom can split; anything else falls through to BindWholeName in GetControlName.
	/// </summary>
	public Flowable MatchSubNameString (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
			return MatchSubNameChars(
				((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Flowable MatchSubNameChars (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return ScanSubControlName(
			exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Splits the sub name into CName and, after an underscore, EName, using the same
	/// cursor-and-segment scheme as ScanPlainIdCompName. Later splits resume through label 7 from
	/// leftframe.
	/// </summary>
	public Flowable ScanSubControlName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Flowable res=null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.CName ,
			segatom
		));

		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			if ((res=MatchSubNameUnderscore(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return res.interleave(
					(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (7), new object[]
					{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
					)));
			} else {
				exp=(exp).cdr;
				segatom.setEnd(
					exp);
			}
		}
		return MatchSubNameUnderscore(exp,cframe,env,globals);
	}
	/// <summary>
	/// Consumes the underscore at the cursor before the EName scan; nil or any other character
	/// fails.
	/// </summary>
	public Flowable MatchSubNameUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)))) {
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return ScanSubEventName(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// EName scan: every character after the chosen underscore must differ from the underscore. The
	/// per-frame continuation is label 6.
	/// </summary>
	public Flowable ScanSubEventName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable res=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.EName ,
			segatom
		));

		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			if ((res=MatchSubNameNonUnderscore((exp).car,leftframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (res.isSingletonStream()) {
					leftframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
				} else {
					return res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(6),new object[]{
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg),env,globals})));
				}
			} else {
				return MatchSubNameEnd(
					exp,cframe,env,globals);
			}
			exp=(exp).cdr;
			segatom.setEnd(
				exp);
		}
		return MatchSubNameEnd(
			exp,cframe,env,globals);
	}
	/// <summary>
	/// Rejects the underscore and passes any other character unchanged.
	/// </summary>
	public Flowable MatchSubNameNonUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((MatchSubNameUnderscoreChar(exp,cframe,env,globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Succeeds only when the whole sub name has been consumed.
	/// </summary>
	public Flowable MatchSubNameEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return cframe;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Underscore comparison for the sub-name scanners.
	/// </summary>
	public Flowable MatchSubNameUnderscoreChar (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Argument matcher for closure 3. It requires exactly one argument, which must be a
	/// VbSubDeclSymbol expression, and MatchSubDeclFunction then binds its parts.
	/// </summary>
	public Flowable MatchSubDeclFunctionArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			return MatchSubDeclFunction((exp).car,frame,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The functor test strips VbSubDeclSymbol and passes only the argument list to
	/// BindSubDeclParts.
	/// </summary>
	public Flowable MatchSubDeclFunction (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.VbSubDeclSymbol))!=null) {
			return BindSubDeclParts(
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first six arguments, in order, to Modifiers, TypeName, FunctionName, Args, Imps
	/// and Body, and fails as soon as one is missing. Any arguments beyond six are bound to
	/// Handles. A declaration with five arguments gives the empty stream.
	/// </summary>
	public Flowable BindSubDeclParts (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Modifiers ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.TypeName ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.FunctionName ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Args ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Imps ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Body ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// exp now points past Body. Passing it as both cursors makes the Handles segment start
		// there.
		return BindSubDeclHandles(
			exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Handles is a segment from exp to the end of the list. It is empty when the declaration has
	/// exactly six arguments.
	/// </summary>
	public Flowable BindSubDeclHandles (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Handles ,
			((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
		));
	}
	/// <summary>
	/// Body of closure 3, and of call label 5. It returns FunctionName as bound by
	/// BindSubDeclParts.
	/// </summary>
	public Flowable GetFunctionNameBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.lookupVariable(Symbols.FunctionName);
	}
	/// <summary>
	/// Argument matcher for closure 2. It requires exactly one argument but binds nothing,
	/// returning the empty frame PairFrame.nil.
	/// </summary>
	public Flowable MatchSingleArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			return frame;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body of closure 2: returns EmptyText whatever the argument was.
	/// </summary>
	public Flowable EmptyNameBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return CachedConstants.EmptyText;
	}
	/// <summary>
	/// Argument matcher for closure 0. It needs exactly one argument: a VbSubDeclSymbol expression
	/// whose FunctionName splits into CompName, underscore and EventName, and which ends with
	/// exactly Args, Imps and Body.
	/// </summary>
	public Flowable MatchScrollSubArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp).cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			return MatchScrollSubDecl((exp).car,frame,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Strips the VbSubDeclSymbol functor and hands its arguments to BindScrollSubParts; any other
	/// expression fails.
	/// </summary>
	public Flowable MatchScrollSubDecl (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.VbSubDeclSymbol))!=null) {
			return BindScrollSubParts(
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds Modifiers and TypeName directly. The third element, FunctionName, goes through
	/// BindScrollFunctionName, and for each frame that returns, label 3 checks the remaining
	/// elements with BindScrollSubTail.
	/// </summary>
	public Flowable BindScrollSubParts (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Modifiers ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.TypeName ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			return BindScrollFunctionName(
				(exp).car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(3),new object[]{
			((exp).cdr),env,globals})));
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly three elements after FunctionName and binds them to Args, Imps and Body.
	/// Unlike BindSubDeclParts there is no Handles tail, so a declaration with extra elements does
	/// not match this form.
	/// </summary>
	public Flowable BindScrollSubTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (((exp).Length()==(3))) {
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Args ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Imps ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
			cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.Body ,
			((Flowable)(exp).car)
		));
			exp=(exp).cdr;
			return(
				cframe);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds FunctionName to the raw element first. Then, through label 2, it checks that the same
	/// element is a string splitting into CompName and EventName, so the binding is present in
	/// every frame that survives the check.
	/// </summary>
	public Flowable BindScrollFunctionName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable interleaved = null;
		cframe= cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.FunctionName ,
			((Flowable)(exp))
		));
		interleaved=cframe;
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)interleaved).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(2),new object[]{
			(exp),env,globals})));
	}
	/// <summary>
	/// Target of label 2; it delegates to the string check.
	/// </summary>
	public Flowable MatchScrollFunctionName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return MatchScrollNameString(exp,cframe,env,globals);
	}
	/// <summary>
	/// Non-strings fail here, which drops the frame from BindScrollFunctionName.
	/// </summary>
	public Flowable MatchScrollNameString (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
			return MatchScrollNameChars(
				((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Flowable MatchScrollNameChars (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return ScanScrollCompName(
			exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Split for the scroll form, with later splits deferred through label 1 from leftframe. For a
	/// function name "Bar1_Change", CompName covers "Bar1" and EventName covers "Change".
	/// </summary>
	public Flowable ScanScrollCompName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Flowable res=null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.CompName ,
			segatom
		));

		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			if ((res=MatchScrollUnderscore(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return res.interleave(
					(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface)(this), (1), new object[]
					{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)leftframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}
					)));
			} else {
				exp=(exp).cdr;
				segatom.setEnd(
					exp);
			}
		}
		return MatchScrollUnderscore(exp,cframe,env,globals);
	}
	/// <summary>
	/// Consumes the underscore at the cursor, then scans the event name; it fails on nil or any
	/// other character.
	/// </summary>
	public Flowable MatchScrollUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !((exp).car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)))) {
			exp=(exp).cdr;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return ScanScrollEventName(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// EventName scan for the scroll form. Multi-frame results continue through label 0.
	/// </summary>
	public Flowable ScanScrollEventName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable res=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframe=cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(
			new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
			Symbols.EventName ,
			segatom
		));

		while (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			if ((res=MatchScrollNonUnderscore((exp).car,leftframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (res.isSingletonStream()) {
					leftframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
				} else {
					return res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface)(this),(0),new object[]{
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg),env,globals})));
				}
			} else {
				return MatchScrollEnd(
					exp,cframe,env,globals);
			}
			exp=(exp).cdr;
			segatom.setEnd(
				exp);
		}
		return MatchScrollEnd(
			exp,cframe,env,globals);
	}
	/// <summary>
	/// Passes any character other than the underscore.
	/// </summary>
	public Flowable MatchScrollNonUnderscore (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((MatchScrollUnderscoreChar(exp,cframe,env,globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Succeeds only when the function name has been consumed completely.
	/// </summary>
	public Flowable MatchScrollEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return cframe;
		} else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Underscore comparison for the scroll scanners.
	/// </summary>
	public Flowable MatchScrollUnderscoreChar (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore)) {

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {

			return cframe;
		}
	}
	/// <summary>
	/// Body of closure 0, and of call label 4. First it calls SetScrollChangeEventFlags with
	/// StringName of CompName and StringName of EventName, forced only for its effect. It then
	/// returns SeqSymbol applied to two items: LogAndGetEwi of LogmEventCallParams, and a new
	/// VbSubDeclSymbol expression built from the matched parts.
	/// </summary>
	public Flowable ScrollChangeBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.lookupVariable(Symbols.SetScrollChangeEventFlags)
		.apply(
		env.lookupVariable(Symbols.StringName)
		.apply(
		env.lookupVariable(Symbols.CompName)
		.crossAppend(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		env.lookupVariable(Symbols.StringName)
		.apply(
		env.lookupVariable(Symbols.EventName)
		.crossAppend(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
		// The new declaration keeps Modifiers, TypeName and Imps, and renames the function to
		// FunctionName followed by RenamedSuffix. It appends one argument, VbArgSymbol(FALSE,
		// LongSymbol(), NewScrollValueName), to the spliced Args segment. It replaces Body with
		// ModifyScrollReferences(StringName of CompName, NewScrollValueName, Body).
		// SetScrollChangeEventFlags runs before any of this is built.
		return env.lookupVariable(Symbols.SeqSymbol)
		.apply(
		env.lookupVariable(Symbols.LogAndGetEwi)
		.apply(
		env.lookupVariable(Symbols.LogmEventCallParams)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		env.lookupVariable(Symbols.VbSubDeclSymbol)
		.apply(
		env.lookupVariable(Symbols.Modifiers)
		.crossCons(
		env.lookupVariable(Symbols.TypeName)
		.crossCons(
		env.lookupVariable(Symbols.StringAppend)
		.apply(
		env.lookupVariable(Symbols.FunctionName)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.RenamedSuffix)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		env.lookupVariable(Symbols.Segment)
		.apply(
		env.lookupVariable(Symbols.Args)
		.crossAppend(
		env.lookupVariable(Symbols.VbArgSymbol)
		.apply(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		.crossCons(
		env.lookupVariable(Symbols.LongSymbol)
		.apply(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.NewScrollValueName)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		env.lookupVariable(Symbols.Imps)
		.crossCons(
		env.lookupVariable(Symbols.ModifyScrollReferences)
		.apply(
		env.lookupVariable(Symbols.StringName)
		.apply(
		env.lookupVariable(Symbols.CompName)
		.crossAppend(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.NewScrollValueName)
		.crossCons(
		env.lookupVariable(Symbols.Body)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
		.crossCons(
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
	}
	/// <summary>
	/// Resumes a deferred step created in this class. label selects the method, state holds the
	/// values saved when the promise or internal function was built, and arg is the frame supplied
	/// by flatmap. Promise labels (28, 27, 23, 21, 17, 15, 12, 10, 9, 8, 7, 1) take their frame
	/// from state; flatmap labels take it from arg.
	/// </summary>
	public override Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		Flowable result = null;
		switch (label) {
		case 28:
			result = MatchDropDownListName((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 27:
			result = MatchDropDownName((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 26:
			// Label 26 continues the plain-identifier call with its tail once the head frame
			// arrives in arg.
			result = MatchPlainIdRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 25:
			result = BindPlainIdParams((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 24:
			result = BindPlainIdEvent((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 23:
			// Label 23 resumes the component-name scan one character past the split just tried, so
			// CompName there includes that underscore.
			result = ScanPlainIdCompName(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
		case 22:
			// Label 22 continues the event-name scan after the character whose check produced
			// several frames; arg is one of those frames.
			result = ScanPlainIdEventName((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 21:
			result = MatchPlainIdFuncall((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 20:
			result = MatchItemRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 19:
			result = BindItemParams((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 18:
			result = BindItemEvent((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 17:
			result = ScanItemCompName(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
		case 16:
			result = ScanItemEventName((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 15:
			result = MatchItemFuncall((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 14:
			result = MatchWithRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 13:
			result = BindWithParams((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 12:
			result = ScanWithCompName(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
		case 11:
			result = ScanWithEventName((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 10:
			result = MatchWithFuncall((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 9:
			result = MatchDropDownListComboName((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 8:
			result = MatchDropDownComboName((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 7:
			result = ScanSubControlName(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
		case 6:
			result = ScanSubEventName((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 5:
			// Labels 5 and 4 come from apply's CallXOperator path: each frame from the argument
			// matcher is adjoined to the closure's own env and the body is run. The adjoined
			// environment passes through the static InternalFunction.addjoinresult field, shared
			// by all callers, and is read back on the next line.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = GetFunctionNameBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 4:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = ScrollChangeBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 3:
			result = BindScrollSubTail((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 2:
			result = MatchScrollFunctionName((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 1:
			result = ScanScrollCompName(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
		case 0:
			result = ScanScrollEventName((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		}
		// Every label in the switch assigns result; the resumed stream is handed back to the
		// runtime that triggered the promise or flatmap step.
		return result;
	}
	/// <summary>
	/// Selects the matcher and body in apply and is copied by getcopy; it is set once by the
	/// constructor.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored; only env reaches the base ClosureAtom.
	/// </summary>
	public MatchFlow (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Runs the closure: args is matched by the matcher for closureid, and on success the body runs
	/// in env adjoined with the first frame. When exp is Symbols.CallXOperator, closures 3 and 0
	/// run the body for every frame through flatmap instead. A failed match returns the empty
	/// stream for CallXOperator, returns exp itself when it is a SymbolAtom, and otherwise throws
	/// OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable result = null;
		Flowable frames = null;
		switch (closureid) {
		case 5:
			frames = MatchSubNameArgs(args, env, globals);
			if (frames != KStream.theEmptyStream) {
				result = SimpleTransformationBody(env.adjoin((Frame)frames.getHead()), globals);
			}
			break;
		case 4:
			// Closure 4 takes no arguments. Only an empty list matches, using the empty frame, and
			// any argument makes the match fail.
			if (args == Compound.nil) {
				frames = (Flowable)PairFrame.nil;
				result = GetComboStyleBody(env.adjoin((Frame)frames.getHead()), globals);
			} else {
				frames = (Flowable)KStream.theEmptyStream;
			}
			break;
		case 3:
			frames = MatchSubDeclFunctionArgs(args, env, globals);
			if (frames != KStream.theEmptyStream) {
				// The reference comparison against CallXOperator decides between one result from
				// the first frame and a stream over all frames, built through label 5.
				if ((object)exp != (object)Symbols.CallXOperator) {
					result = GetFunctionNameBody(env.adjoin((Frame)frames.getHead()), globals);
				} else {
					result = frames.flatmap(new GenericInternalFunction((DelayedCallInterface)(this), (5), new object[] { globals }));
				}
			}
			break;
		case 2:
			frames = MatchSingleArg(args, env, globals);
			if (frames != KStream.theEmptyStream) {
				result = EmptyNameBody(env.adjoin((Frame)frames.getHead()), globals);
			}
			break;
		case 6:
			frames = MatchExpArgs(args, env, globals);
			if (frames != KStream.theEmptyStream) {
				result = ComboCallBody(env.adjoin((Frame)frames.getHead()), globals);
			}
			break;
		case 1:
			frames = MatchSubDeclArgs(args, env, globals);
			if (frames != KStream.theEmptyStream) {
				result = ComboSubBody(env.adjoin((Frame)frames.getHead()), globals);
			}
			break;
		case 0:
			frames = MatchScrollSubArgs(args, env, globals);
			if (frames != KStream.theEmptyStream) {
				// Same choice for closure 0, using label 4 to run ScrollChangeBody once per frame.
				if ((object)exp != (object)Symbols.CallXOperator) {
					result = ScrollChangeBody(env.adjoin((Frame)frames.getHead()), globals);
				} else {
					result = frames.flatmap(new GenericInternalFunction((DelayedCallInterface)(this), (4), new object[] { globals }));
				}
			}
			break;
		}
		// This fallback applies to every closure id whose matcher produced theEmptyStream,
		// including closure 4 called with arguments.
		if (frames == KStream.theEmptyStream) {
			if ((object)exp == (object)Symbols.CallXOperator) {
				result = (Flowable)KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				// A symbol exp is returned unchanged rather than raising an error.
				result = exp;
			} else {
				// Any other exp value is reported through OutOfTheLanguageException, carrying the
				// expression itself.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
	/// <summary>
	/// Copies the closure for a new environment, keeping closureid. globals is passed as null,
	/// which the constructor ignores.
	/// </summary>
	public override ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new MatchFlow(closureid, env, null);
	}
}
}
