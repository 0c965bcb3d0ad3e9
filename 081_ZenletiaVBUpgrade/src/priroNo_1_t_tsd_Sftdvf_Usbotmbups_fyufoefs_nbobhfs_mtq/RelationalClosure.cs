/*
 * Implements one closure of a relational evaluator whose behavior is chosen by closureid. apply
 * parses the argument list into a frame of named bindings, adjoins that frame to the closure's
 * environment and runs the body for that case. Ids 0 and 3 merge a one-element segment into the
 * ExtendersActivated or ExtendersExtraCode list. Ids 2 and 1 first activate an extender, then
 * define UpgradedReference from the shape of the Reference value, and finally build a Funcall
 * expression that calls a member on it with Reference and the remaining parameters. When exp is
 * CallXOperator, ids 2 and 1 defer their body through flatmap, which calls back into call with
 * label 1 or 0.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq {

	/// <summary>
	/// The closure keeps no state of its own beyond closureid and the environment passed to the
	/// base ClosureAtom; getcopy rebuilds it with the same id over another environment.
	/// </summary>
	[Serializable]
	public class RelationalClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Used by closure id 3. The argument list must have exactly two entries, bound in order to
		/// ExtenderName and TheExtraCode. Any other length, including an empty list, returns
		/// theEmptyStream, which apply treats as a failed parse. On success the frame itself is
		/// returned as the Flowable result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Bindings build up on PairFrame.nil, the empty frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length()==2) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExtenderName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Each binding takes car and then the list advances by cdr, so binding order
				// follows argument order.
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheExtraCode, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 3, run in the environment extended with the parsed frame. It builds EPair of
		/// (ExtenderName TheExtraCode), wraps it with Segment, and merges it with the current
		/// ExtendersExtraCode through SegmentUnion. The merged value is stored back with
		/// setVariable, and the result of setVariable is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAppendStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.setVariable(Symbols.ExtendersExtraCode, env.lookupVariable(Symbols.SegmentUnion).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.EPair).apply(env.lookupVariable(Symbols.ExtenderName).crossCons(env.lookupVariable(Symbols.TheExtraCode).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ExtendersExtraCode).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		/// <summary>
		/// Used by closure id 2. It walks the list and binds the first five entries to
		/// ExtenderType, ExtenderName, FuncName, Reference and WithInitPredicate. If the list ends
		/// before the fifth entry, it returns theEmptyStream. Entries after the fifth are not
		/// checked here and go to Params through BindSegmentFrame. Example: (t n f r p a b) binds t
		/// through p and binds Params to a segment over (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFiveArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A reference test against the shared Compound.nil instance detects the end of the
			// list; each of the five steps repeats it before reading car.
			bool boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExtenderType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExtenderName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FuncName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Reference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.WithInitPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now holds whatever follows the fifth entry, which is Compound.nil when exactly
			// five entries were given; it is passed both as the list and as iseg.
			return BindSegmentFrame(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Wraps the rest of the argument list in a SegmentAtom ending in Compound.nil and binds it
		/// to Params on top of the given frame; iseg is not read. The updated frame is both
		/// assigned and returned, so this step never yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body for id 2 and callback label 1. It runs three steps in a fixed order: activate the
		/// extender, define UpgradedReference, then build the returned call expression. That last
		/// step reads UpgradedReference, so the define has to run first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndAssign(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Applies ActivateExtender to (ExtenderType ExtenderName WithInitPredicate) and forces
			// every solution of the returned stream, discarding the result. The following line
			// then defines UpgradedReference from BuildResultFrame and forces that as well, before
			// the return expression is built.
			env.lookupVariable(Symbols.ActivateExtender).apply(env.lookupVariable(Symbols.ExtenderType).crossCons(env.lookupVariable(Symbols.ExtenderName).crossCons(env.lookupVariable(Symbols.WithInitPredicate).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.UpgradedReference, BuildResultFrame(env, globals))).forceAllSolutions();
			// Returns Funcall applied to Dot(UpgradedReference, Id(FuncName)), then
			// ResArrow(Reference), then the Params segment. crossAppend splices the Params segment
			// in rather than nesting it as one item. Example: with Params over (a b), the argument
			// list reads Dot(...), ResArrow(Reference), a, b.
			return env.lookupVariable(Symbols.FuncallKeyword).apply(env.lookupVariable(Symbols.DotKeyword).apply(env.lookupVariable(Symbols.UpgradedReference).crossCons(env.lookupVariable(Symbols.IdKeyword).apply(env.lookupVariable(Symbols.FuncName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Reference).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Computes the value for UpgradedReference from the head of the Reference value. If that
		/// head is an AmpDot form with exactly two arguments, the result is
		/// Dot(ResArrow(Container), Id(ExtenderName)); for anything else the result is
		/// Id(ExtenderType).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first element of the Reference value; only that element is
			// matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Reference).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchHead returns theEmptyStream on any mismatch, so a reference comparison picks
			// the branch; on success hframe holds the frame with Container and Ref.
			if(!object.ReferenceEquals(hframe = MatchHead(exp, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Container is read from this adjoined environment on the next line; the
				// reassigned env is local to this method.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)hframe.getHead());
				return env.lookupVariable(Symbols.DotKeyword).apply(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Container).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.IdKeyword).apply(env.lookupVariable(Symbols.ExtenderName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else {
				// On a mismatch, PairFrame.nil is adjoined, so Container and Ref are not bound on
				// this path and only ExtenderType is read.
				hframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)hframe.getHead());
				return env.lookupVariable(Symbols.IdKeyword).apply(env.lookupVariable(Symbols.ExtenderType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
		}
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression, checking against the functor AmpDot,
		/// gives a non-null result; that result replaces exp. A null result gives theEmptyStream.
		/// On a match, the argument tail (cdr) goes to BindTwoArguments, which extends cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.AmpDot)) != null) {
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments, bound in order to Container and Ref on top of cframe.
		/// Any other count returns theEmptyStream, so an AmpDot form with one or three arguments
		/// takes the non-matching branch of BuildResultFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length()==2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Container, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used by closure id 1. It is the same walk as ParseFiveArguments, but the third entry is
		/// bound to PropName instead of FuncName: ExtenderType, ExtenderName, PropName, Reference,
		/// WithInitPredicate. Fewer than five entries returns theEmptyStream, and the rest of the
		/// list becomes Params through BindSegmentRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSixArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExtenderType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExtenderName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PropName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Reference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolExpResult = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!boolExpResult) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.WithInitPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Same as BindSegmentFrame: binds the remaining list, wrapped in a SegmentAtom, to Params
		/// and returns the frame; iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body for id 1 and callback label 0. After activation, UpgradedReference comes from
		/// ResolveHead, which on a non-AmpDot Reference appends PropertySuffix to PropName through
		/// AdvanceState. A prefix is then added, and the returned Funcall calls the member named by
		/// PropName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFinalStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(Symbols.ActivateExtender).apply(env.lookupVariable(Symbols.ExtenderType).crossCons(env.lookupVariable(Symbols.ExtenderName).crossCons(env.lookupVariable(Symbols.WithInitPredicate).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.UpgradedReference, ResolveHead(env, globals))).forceAllSolutions();
			// Chooses the prefix by whether Params is empty. If the first answer of
			// EmptySegmentPredicate is Globals.FALSE (compared by reference), meaning there are
			// parameters, SetPrefix is put before PropName; otherwise GetPrefix is. Example:
			// PropName p with Params over (v) becomes SetPrefix then p; with no Params it becomes
			// GetPrefix then p.
			env.setVariable(Symbols.PropName, (object)env.lookupVariable(Symbols.EmptySegmentPredicate).apply(env.lookupVariable(Symbols.Params).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(Symbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ExtenderStrings.SetPrefix).crossCons(env.lookupVariable(Symbols.PropName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals):env.lookupVariable(Symbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ExtenderStrings.GetPrefix).crossCons(env.lookupVariable(Symbols.PropName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// Same shape as the return in SolveAndAssign, but the member is Id(PropName), read
			// after the prefix step, with ResArrow(Reference) and the spliced Params as arguments.
			return env.lookupVariable(Symbols.FuncallKeyword).apply(env.lookupVariable(Symbols.DotKeyword).apply(env.lookupVariable(Symbols.UpgradedReference).crossCons(env.lookupVariable(Symbols.IdKeyword).apply(env.lookupVariable(Symbols.PropName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Reference).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Like BuildResultFrame but with a different fallback. An AmpDot head with two arguments
		/// gives Dot(ResArrow(Container), Id(ExtenderName)). Otherwise AdvanceState runs, which
		/// updates PropName before returning Id(ExtenderType).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Reference).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!object.ReferenceEquals(hframe = MatchAndBind(exp, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)hframe.getHead());
				return env.lookupVariable(Symbols.DotKeyword).apply(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Container).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.IdKeyword).apply(env.lookupVariable(Symbols.ExtenderName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else {
				hframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)hframe.getHead());
				// This is the only path in this class that appends PropertySuffix; RunFinalStep
				// reads PropName again after this returns.
				return AdvanceState(env, globals);
			}
		}
		/// <summary>
		/// Appends PropertySuffix after the current PropName with StringAppend, stores the result
		/// with setVariable and forces it before returning Id(ExtenderType).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdvanceState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(Symbols.PropName, env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.PropName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ExtenderStrings.PropertySuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.IdKeyword).apply(env.lookupVariable(Symbols.ExtenderType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Same test as MatchHead: a match with the AmpDot functor sends the argument tail to
		/// BindTwoFromTail, and anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.AmpDot)) != null) {
				return BindTwoFromTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same rule as BindTwoArguments: exactly two arguments become Container and Ref, and any
		/// other count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFromTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length()==2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Container, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used by closure id 0. Exactly three arguments are bound to ExtenderType, ExtenderName
		/// and WithInitPredicate. No remainder is allowed, and any other length returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length()==3) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExtenderType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExtenderName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.WithInitPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 0. It builds EPair of the three bound values, wraps it with Segment, merges
		/// it into ExtendersActivated with SegmentUnion and stores the merged value back.
		/// SolveAndAssign and RunFinalStep pass the same triple to ActivateExtender.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnAppendResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.setVariable(Symbols.ExtendersActivated, env.lookupVariable(Symbols.SegmentUnion).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.EPair).apply(env.lookupVariable(Symbols.ExtenderType).crossCons(env.lookupVariable(Symbols.ExtenderName).crossCons(env.lookupVariable(Symbols.WithInitPredicate).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ExtendersActivated).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		/// <summary>
		/// Callback for the flatmap set up in apply when exp is CallXOperator. Label 1 runs
		/// SolveAndAssign and label 0 runs RunFinalStep, each with globals from state[0] and an
		/// environment extended with the head of the stream element arg. Any other label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retExpr = null;
			switch(label) {
				case 1:
					// The extended environment passes through the static
					// InternalFunction.addjoinresult field and is read back on the next line, so
					// the two lines belong together.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					retExpr = SolveAndAssign(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					retExpr = RunFinalStep(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return retExpr;
		}
		/// <summary>
		/// Picks the case in apply: 0, 1, 2 and 3 each select an argument form and a body.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id is kept here, and the environment goes
		/// to the base constructor.
		/// </summary>
		public RelationalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Parses args with the form for closureid. On success it adjoins the head of the parsed
		/// frame to the closure's environment and runs the body. exp serves two purposes: it
		/// selects direct or deferred running for ids 2 and 1, and it is the fallback result when
		/// parsing fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retExpr = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parsedarg = null;
			bool boolExpResult;
			switch(closureid) {
				// Id 3 has no CallXOperator branch: once parsing succeeds, ids 3 and 0 run their
				// body directly.
				case 3:
					parsedarg = BindPairArguments(args, env, globals);
					boolExpResult = !object.ReferenceEquals(parsedarg, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if(boolExpResult) {
						retExpr = RunAppendStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)parsedarg.getHead()), globals);
					}
					break;
				case 2:
					parsedarg = ParseFiveArguments(args, env, globals);
					boolExpResult = !object.ReferenceEquals(parsedarg, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if(boolExpResult) {
						// The direct path runs the body once, on the head of parsedarg.
						boolExpResult = !object.ReferenceEquals(exp, Symbols.CallXOperator);
						if(boolExpResult) {
							retExpr = SolveAndAssign(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)parsedarg.getHead()), globals);
						}
						else {
							// The deferred path returns the stream built by flatmap, which runs
							// call with label 1, and so SolveAndAssign, for its elements.
							retExpr = parsedarg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				case 1:
					parsedarg = ParseSixArguments(args, env, globals);
					boolExpResult = !object.ReferenceEquals(parsedarg, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if(boolExpResult) {
						boolExpResult = !object.ReferenceEquals(exp, Symbols.CallXOperator);
						if(boolExpResult) {
							retExpr = RunFinalStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)parsedarg.getHead()), globals);
						}
						else {
							// Same deferral for id 1, with label 0 so that call runs RunFinalStep.
							retExpr = parsedarg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
				case 0:
					parsedarg = ParseThreeArguments(args, env, globals);
					boolExpResult = !object.ReferenceEquals(parsedarg, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if(boolExpResult) {
						retExpr = ReturnAppendResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)parsedarg.getHead()), globals);
					}
					break;
				default:
					break;
			}
			// A parse that returned theEmptyStream ends here. With CallXOperator the result is
			// theEmptyStream; any other SymbolAtom in exp is returned unchanged; anything else
			// raises OutOfTheLanguageException. Example: closure id 0 given two arguments, with
			// exp a plain symbol, returns that symbol.
			boolExpResult = object.ReferenceEquals(parsedarg, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(boolExpResult) {
				boolExpResult = object.ReferenceEquals(exp, Symbols.CallXOperator);
				if(boolExpResult) {
					retExpr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					boolExpResult = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if(boolExpResult) {
						retExpr = exp;
					}
					else {
						throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
					}
				}
			}
			return retExpr;
		}
		/// <summary>
		/// Copies only the id. The new closure closes over the given environment and receives null
		/// globals, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new RelationalClosure(closureid, env, null);
		}
	}
}
