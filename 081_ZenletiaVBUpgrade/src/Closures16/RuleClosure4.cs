/*
 * Implements four pattern-matching rewrite rules in one serializable closure, and closureid picks
 * the rule that apply runs. Rules 3 and 1 take an event parameter name and an argument list. They
 * match the list as a segment of VbArg triples and build a Segment of Def forms, one per matched
 * parameter, whose values read members of the event parameter through DotKey and IdKey. Rules 2
 * and 0 match one VbSubDecl with seven fields, force a LogDifferentBehaviorEwi call, and apply
 * GeneralEventCorrection to the declaration. Matching runs through chained Match and Bind methods
 * that extend a Frame; each step after the first is deferred with flatmap into a
 * GenericInternalFunction whose integer label call dispatches back. A failed match is
 * KStream.theEmptyStream, and apply turns it into an empty stream, the unchanged symbol or an
 * OutOfTheLanguageException, depending on exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures16 {
	/// <summary>
	/// Besides what ClosureAtom holds, the closure carries only closureid. The constructor passes
	/// env to the base and accepts globals without storing it.
	/// </summary>
	[System.Serializable]
	public class RuleClosure4: ClosureAtom {
		/// <summary>
		/// Selects the rule in apply. 3 builds five Defs from a two-argument call, 1 builds three
		/// Defs, 2 rewrites a VbSubDecl with the drag-drop EWI entries and 0 with the enter-row
		/// ones; getcopy keeps the value.
		/// </summary>
		public int closureid = 0;
		public RuleClosure4(int cid, Environment env, Globals globals):base(env) {
			this.closureid=cid;
		}
		/// <summary>
		/// Rule 3's binder accepts exactly two arguments and puts the first under EventParamName
		/// and the second under Args in a fresh frame. Any other count returns the empty stream,
		/// which apply treats as no match. Each addBinding result is reassigned, so the returned
		/// frame holds both bindings.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 2)) {
				frame = frame.addBinding(new Binding(RuleSymbols.EventParamName, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(RuleSymbols.Args, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for rule 3 once apply has adjoined the EventParamName and Args bindings; it
		/// only forwards to EvaluateBody.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals) {
			return EvaluateBody(env, globals);
		}
		public Flowable EvaluateBody(Environment env, Globals globals) {
			// getHead yields the value bound to Args. Only a SegmentAtom can match below, so any
			// other value takes the else branch.
			Sexp argsValue = env.lookupVariable(RuleSymbols.Args).getHead();
			Flowable matchResult = null;
			Frame startFrame = PairFrame.nil;
			// The segment must hold exactly five VbArg entries, consumed in order by
			// MatchFunctorCallE, D, C, B and finally MatchFunctorCall. For example, four entries
			// leave MatchSingleElement with nil and six leave it a non-nil cdr; both cases give
			// the empty stream. Only the first solution's frame is used.
			if ((matchResult = MatchSegmentExpression(argsValue, startFrame, env, globals)) != KStream.theEmptyStream) {
				// Adjoining the match frame makes ClickType, Col, Row, MouseX and MouseY, with
				// their F and Type companions, visible to the lookups below.
				env = env.adjoin(((Frame)matchResult.getHead()));
				// Builds a Segment over five Defs in this order. ClickType is typed IntegerP with
				// the cached ClickTypeDefault as value. Col, Row, MouseX and MouseY are each typed
				// IntegerP with DotKey(IdKey(event parameter), IdKey(member atom)). The
				// one-element member lists in CompoundCache are created on first use and reused on
				// every later call.
				return (env.lookupVariable(RuleSymbols.Segment).apply(
					env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.ClickType).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(((Compound)Compound.nil), null, globals).crossCons(((Sexp)CompoundCache.ClickTypeDefault).crossCons(Compound.nil))), null, globals).crossCons(
					env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Col).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.ColumnArgs = ((CompoundCache.ColumnArgs!=(null))?CompoundCache.ColumnArgs:new Compound(((Sexp)CompoundCache.ColumnAtom), ((Compound)Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(
					env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Row).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.RowArgs = ((CompoundCache.RowArgs!=(null))?CompoundCache.RowArgs:new Compound(((Sexp)CompoundCache.RowAtom), ((Compound)Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(
					env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.MouseX).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.XArgs = ((CompoundCache.XArgs!=(null))?CompoundCache.XArgs:new Compound(((Sexp)CompoundCache.XAtom), ((Compound)Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(
					env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.MouseY).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.YArgs = ((CompoundCache.YArgs!=(null))?CompoundCache.YArgs:new Compound(((Sexp)CompoundCache.YAtom), ((Compound)Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))))), null, globals));
			} else {
				// Without a match the rule still succeeds. It adjoins the empty frame and returns
				// Segment applied to the empty list, so the caller gets an empty segment instead
				// of a failure.
				matchResult = PairFrame.nil;
				env = env.adjoin(((Frame)matchResult.getHead()));
				return env.lookupVariable(RuleSymbols.Segment).apply(((Compound)Compound.nil), null, globals);
			}
		}
		/// <summary>
		/// Only a SegmentAtom is unpacked; its segmentValue list goes to the first link of the
		/// five-entry chain.
		/// </summary>
		public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is SegmentAtom)) {
				return MatchSegmentList((((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First link: an empty list fails. Otherwise the head is matched as the ClickType triple,
		/// and for each frame produced, label 9 resumes with MatchListRest on the remaining
		/// elements.
		/// </summary>
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp!=(Compound.nil))) {
				Flowable firstMatch = MatchFunctorCallE(exp.car, cframe, env, globals);
				return firstMatch.flatmap((InternalFunction)(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals})));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second link: the head binds the Col triple, and label 8 continues with MatchListHead.
		/// </summary>
		public Flowable MatchListRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp!=(Compound.nil))) {
				Flowable firstMatch = MatchFunctorCallD(exp.car, cframe, env, globals);
				return firstMatch.flatmap((InternalFunction)(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals})));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Third link: the head binds the Row triple, and label 7 continues with MatchListPairing.
		/// </summary>
		public Flowable MatchListHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp!=(Compound.nil))) {
				Flowable firstMatch = MatchFunctorCallC(exp.car, cframe, env, globals);
				return firstMatch.flatmap((InternalFunction)(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals})));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Fourth link: the head binds the MouseX triple, and label 6 continues with
		/// MatchSingleElement.
		/// </summary>
		public Flowable MatchListPairing(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp!=(Compound.nil))) {
				Flowable firstMatch = MatchFunctorCallB(exp.car, cframe, env, globals);
				return firstMatch.flatmap((InternalFunction)(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals})));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Last link: it succeeds only when exactly one element remains, the MouseY triple. This is
		/// what fixes the segment length at five.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==(Compound.nil)) && ((exp.cdr==(Compound.nil))))) {
				return MatchFunctorCall(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element is checked against the VbArg functor. A non-null result is treated as a
		/// Compound whose cdr holds the arguments to bind; null fails with the empty stream.
		/// </summary>
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbArg))))!=null)) {
				return BindThreeArguments((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the three VbArg arguments by position to F5, MouseYType and MouseY on top of the
		/// frame built so far; any other arity fails. The B to E binders repeat this shape with F4
		/// down to F1 and their own parameter names.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==3)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.F5, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.MouseYType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.MouseY, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same VbArg check as MatchFunctorCall, but it feeds the MouseX binder.
		/// </summary>
		public Flowable MatchFunctorCallB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbArg))))!=null)) {
				return BindThreeArgumentsB((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F4, MouseXType and MouseX onto the frame that already holds the ClickType, Col and
		/// Row triples.
		/// </summary>
		public Flowable BindThreeArgumentsB(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==3)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.F4, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.MouseXType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.MouseX, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same VbArg check, feeding the Row binder.
		/// </summary>
		public Flowable MatchFunctorCallC(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbArg))))!=null)) {
				return BindThreeArgumentsC((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F3, RowType and Row; exactly three arguments are required.
		/// </summary>
		public Flowable BindThreeArgumentsC(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==3)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.F3, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.RowType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Row, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same VbArg check, feeding the Col binder.
		/// </summary>
		public Flowable MatchFunctorCallD(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbArg))))!=null)) {
				return BindThreeArgumentsD((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F2, ColType and Col onto the frame carrying the ClickType triple.
		/// </summary>
		public Flowable BindThreeArgumentsD(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==3)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.F2, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.ColType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Col, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same VbArg check, feeding the binder for the first segment entry.
		/// </summary>
		public Flowable MatchFunctorCallE(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbArg))))!=null)) {
				return BindThreeArgumentsE((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F1, ClickTypeType and ClickType onto the empty start frame that EvaluateBody
		/// passes in.
		/// </summary>
		public Flowable BindThreeArgumentsE(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==3)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.F1, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.ClickTypeType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.ClickType, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2's matcher requires args to be a one-element list. That element is matched as a
		/// VbSubDecl starting from a fresh frame; any other length returns the empty stream.
		/// </summary>
		public Flowable MatchTopLevel(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((!(exp==(Compound.nil)) && ((exp.cdr==(Compound.nil))))) {
				return MatchFirstElement(exp.car, frame, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the seven declaration fields, then label 4 adds SubDecl for each resulting
		/// frame. The exp kept in state is this method's own parameter, so SubDecl holds the
		/// element as passed in, not the value wfeFunctorCheckExpression returned inside
		/// MatchFunctorCheck.
		/// </summary>
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable declMatch = null;
			declMatch = MatchFunctorCheck(exp, cframe, env, globals);
			return declMatch.flatmap((InternalFunction)(new GenericInternalFunction(this, 4, new object[]{exp, env, globals})));
		}
		/// <summary>
		/// Label 4's continuation binds the whole declaration under SubDecl in the frame from the
		/// seven-field match.
		/// </summary>
		public Flowable BindSingleAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(RuleSymbols.SubDecl, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// The element must pass the VbSubDecl functor check; the arguments of the returned
		/// compound are then bound.
		/// </summary>
		public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbSubDecl))))!=null)) {
				return BindSevenArguments((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the seven VbSubDecl arguments by position: Modifiers, TypeKey, MethodName, Args,
		/// Imps, Body and HandlesName. Any arity other than seven fails. RunForcedQuery reads only
		/// SubDecl from the resulting environment.
		/// </summary>
		public Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==7)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.Modifiers, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.TypeKey, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.MethodName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Args, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Imps, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Body, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.HandlesName, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The log call is forced with forceAllSolutions and its stream discarded, so it runs here
		/// whether or not the returned stream is consumed. The result is GeneralEventCorrection
		/// applied to the list (SpreadEventDragDropParamCorrection, SubDecl).
		/// </summary>
		public Flowable RunForcedQuery(Environment env, Globals globals) {
			// The cached argument list holds DragDropEwiAtom in both positions; it is built once
			// and reused afterwards.
			env.lookupVariable(RuleSymbols.LogDifferentBehaviorEwi).apply((CompoundCache.DragDropEwiArgs = ((CompoundCache.DragDropEwiArgs!=(null))?CompoundCache.DragDropEwiArgs:new Compound(((Sexp)CompoundCache.DragDropEwiAtom), new Compound(((Sexp)CompoundCache.DragDropEwiAtom), ((Compound)Compound.nil))))), null, globals).forceAllSolutions();
			return (env.lookupVariable(RuleSymbols.GeneralEventCorrection).apply(env.lookupVariable(RuleSymbols.SpreadEventDragDropParamCorrection).crossCons(env.lookupVariable(RuleSymbols.SubDecl).crossCons(Compound.nil)), null, globals));
		}
		/// <summary>
		/// Rule 1's binder follows the same steps as BindTwoArguments: exactly two arguments, bound
		/// to EventParamName and Args.
		/// </summary>
		public Flowable BindTwoArgumentsAlt(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((exp.Length()==2)) {
				frame = frame.addBinding(new Binding(RuleSymbols.EventParamName, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(RuleSymbols.Args, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for rule 1 after apply adjoins the two bindings.
		/// </summary>
		public Flowable EvaluateAlt(Environment env, Globals globals) {
			return EvaluateBodyAlt(env, globals);
		}
		public Flowable EvaluateBodyAlt(Environment env, Globals globals) {
			Sexp argsValue = env.lookupVariable(RuleSymbols.Args).getHead();
			Flowable matchResult = null;
			Frame startFrame = PairFrame.nil;
			// Rule 1 needs exactly three VbArg entries, matched in order as Control, X and Y by
			// MatchFunctorAltC, MatchFunctorAltB and then MatchSingleAlt. For example, a two-entry
			// segment reaches MatchSingleAlt with nil and fails.
			if ((matchResult = MatchSegmentAlt(argsValue, startFrame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame)matchResult.getHead()));
				// Builds a Segment over three Defs. Control is typed by ConstructorKey over the
				// cached ControlClass list and valued by Cast(IdKey(Sender), IdKey(ControlClass)).
				// X and Y are typed Single and valued by DotKey over the event parameter and the X
				// or Y member atom. XArgs and YArgs are the same cache fields that rule 3 fills.
				return (env.lookupVariable(RuleSymbols.Segment).apply(
					env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.ConstructorKey).apply((CompoundCache.ControlClassArgs = ((CompoundCache.ControlClassArgs!=(null))?CompoundCache.ControlClassArgs:new Compound(((Sexp)CompoundCache.ControlClassAtom), ((Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(RuleSymbols.Cast).apply(env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.SenderArgs = ((CompoundCache.SenderArgs!=(null))?CompoundCache.SenderArgs:new Compound(((Sexp)CompoundCache.SenderAtom), ((Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.ControlClassArgs = ((CompoundCache.ControlClassArgs!=(null))?CompoundCache.ControlClassArgs:new Compound(((Sexp)CompoundCache.ControlClassAtom), ((Compound)Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(
					env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.X).crossCons(env.lookupVariable(RuleSymbols.Single).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.XArgs = ((CompoundCache.XArgs!=(null))?CompoundCache.XArgs:new Compound(((Sexp)CompoundCache.XAtom), ((Compound)Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(
					env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Y).crossCons(env.lookupVariable(RuleSymbols.Single).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.YArgs = ((CompoundCache.YArgs!=(null))?CompoundCache.YArgs:new Compound(((Sexp)CompoundCache.YAtom), ((Compound)Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals));
			} else {
				// Same fallback as rule 3: a non-matching argument list still returns an empty
				// Segment.
				matchResult = PairFrame.nil;
				env = env.adjoin(((Frame)matchResult.getHead()));
				return env.lookupVariable(RuleSymbols.Segment).apply(((Compound)Compound.nil), null, globals);
			}
		}
		/// <summary>
		/// Only a SegmentAtom is unpacked; its list starts the three-entry chain.
		/// </summary>
		public Flowable MatchSegmentAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is SegmentAtom)) {
				return MatchSegmentListAlt((((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First link: the head binds the Control triple, and label 3 continues with MatchListAlt.
		/// </summary>
		public Flowable MatchSegmentListAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp!=(Compound.nil))) {
				Flowable firstMatch = MatchFunctorAltC(exp.car, cframe, env, globals);
				return firstMatch.flatmap((InternalFunction)(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals})));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second link: the head binds the X triple, and label 2 continues with MatchSingleAlt.
		/// </summary>
		public Flowable MatchListAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp!=(Compound.nil))) {
				Flowable firstMatch = MatchFunctorAltB(exp.car, cframe, env, globals);
				return firstMatch.flatmap((InternalFunction)(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals})));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Final link: exactly one element must remain, the Y triple, which fixes the length at
		/// three.
		/// </summary>
		public Flowable MatchSingleAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==(Compound.nil)) && ((exp.cdr==(Compound.nil))))) {
				return MatchFunctorAlt(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same VbArg functor check, feeding the Y binder.
		/// </summary>
		public Flowable MatchFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbArg))))!=null)) {
				return BindThreeArgumentsAlt((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F3, YType and Y. The F names reused from rule 3 live only in this rule's own
		/// frame.
		/// </summary>
		public Flowable BindThreeArgumentsAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==3)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.F3, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.YType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Y, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same VbArg check, feeding the X binder.
		/// </summary>
		public Flowable MatchFunctorAltB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbArg))))!=null)) {
				return BindThreeArgumentsAltB((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F2, XType and X; exactly three arguments are required.
		/// </summary>
		public Flowable BindThreeArgumentsAltB(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==3)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.F2, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.XType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.X, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same VbArg check, feeding the Control binder for the first segment entry.
		/// </summary>
		public Flowable MatchFunctorAltC(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbArg))))!=null)) {
				return BindThreeArgumentsAltC((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F1, ControlType and Control onto the empty start frame.
		/// </summary>
		public Flowable BindThreeArgumentsAltC(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==3)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.F1, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.ControlType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Control, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0's matcher has the same one-element requirement as MatchTopLevel.
		/// </summary>
		public Flowable MatchTopAlt(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((!(exp==(Compound.nil)) && ((exp.cdr==(Compound.nil))))) {
				return MatchFirstAlt(exp.car, frame, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 0 adds SubDecl, holding the original element, to each frame from the seven-field
		/// match.
		/// </summary>
		public Flowable MatchFirstAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable declMatch = null;
			declMatch = MatchFunctorAltD(exp, cframe, env, globals);
			return declMatch.flatmap((InternalFunction)(new GenericInternalFunction(this, 0, new object[]{exp, env, globals})));
		}
		/// <summary>
		/// Label 0's continuation binds the whole declaration under SubDecl.
		/// </summary>
		public Flowable BindSingleAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(RuleSymbols.SubDecl, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Same VbSubDecl functor check as MatchFunctorCheck.
		/// </summary>
		public Flowable MatchFunctorAltD(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.VbSubDecl))))!=null)) {
				return BindSevenArgumentsAlt((((Compound)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the same seven fields, in the same order, as BindSevenArguments.
		/// </summary>
		public Flowable BindSevenArgumentsAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length()==7)) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.Modifiers, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.TypeKey, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.MethodName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Args, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Imps, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Body, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.HandlesName, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same as RunForcedQuery, but it logs with the EnterRowEwiAtom and EnterRowEwiDetail pair
		/// and applies SpreadEventEnterRowParamCorrection.
		/// </summary>
		public Flowable RunForcedQueryAlt(Environment env, Globals globals) {
			env.lookupVariable(RuleSymbols.LogDifferentBehaviorEwi).apply((CompoundCache.EnterRowEwiArgs = ((CompoundCache.EnterRowEwiArgs!=(null))?CompoundCache.EnterRowEwiArgs:new Compound(((Sexp)CompoundCache.EnterRowEwiAtom), new Compound(((Sexp)CompoundCache.EnterRowEwiDetail), ((Compound)Compound.nil))))), null, globals).forceAllSolutions();
			return (env.lookupVariable(RuleSymbols.GeneralEventCorrection).apply(env.lookupVariable(RuleSymbols.SpreadEventEnterRowParamCorrection).crossCons(env.lookupVariable(RuleSymbols.SubDecl).crossCons(Compound.nil)), null, globals));
		}
		/// <summary>
		/// Resumes a deferred match step. The label identifies which GenericInternalFunction made
		/// the call, state holds the values captured there, and arg is the frame from the previous
		/// step. Labels 9 to 6 continue rule 3's chain, labels 3 and 2 rule 1's chain, labels 4 and
		/// 0 add SubDecl, and labels 5 and 1 run a forced query per frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable returnValue=null;
			switch (label) {
			case 9:
				returnValue=MatchListRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 8:
				returnValue=MatchListHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 7:
				returnValue=MatchListPairing((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 6:
				returnValue=MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 5:
				// Each solution frame is adjoined to the closure's own env field, since state
				// carries only globals. The result is stored in the shared
				// InternalFunction.addjoinresult and then passed to RunForcedQuery.
				InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
				returnValue=RunForcedQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;

			case 4:
				returnValue=BindSingleAtom((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 3:
				returnValue=MatchListAlt((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 2:
				returnValue=MatchSingleAlt((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 1:
				// Same as label 5, for rule 0's forced query.
				InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
				returnValue=RunForcedQueryAlt(InternalFunction.addjoinresult, (Globals)state[0]);
				break;

			case 0:
				returnValue=BindSingleAlt((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			}
			return returnValue;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. exp also sets the call mode. With
		/// RuleSymbols.CallXOperator, rules 2 and 0 handle every binding frame lazily through
		/// flatmap; with any other exp, only the first frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable returnValue=null;
			Flowable bindings=null;
			switch (this.closureid) {
			case 3:
				// Rule 3 binds the two arguments, then evaluates in the closure's environment
				// extended with them.
				bindings=BindTwoArguments(args, this.env, globals);
				if ((bindings!=KStream.theEmptyStream)) {
					returnValue=Evaluate(this.env.adjoin(((Frame)bindings.getHead())), globals);
				};
				break;

			case 2:
				bindings=MatchTopLevel(args, this.env, globals);
				if ((bindings!=KStream.theEmptyStream)) {
					// In CallXOperator mode, label 5 runs RunForcedQuery for each matched frame
					// and joins the results into one stream.
					if ((exp==(RuleSymbols.CallXOperator))) {
						returnValue=bindings.flatmap((InternalFunction)(new GenericInternalFunction(this, 5, new object[]{globals})));
					} else {
						// With any other exp, only the first matched frame is adjoined.
						returnValue=RunForcedQuery(this.env.adjoin(((Frame)bindings.getHead())), globals);
					};
				};
				break;

			case 1:
				// Rule 1 follows the same steps as rule 3, using the three-entry Alt chain.
				bindings=BindTwoArgumentsAlt(args, this.env, globals);
				if ((bindings!=KStream.theEmptyStream)) {
					returnValue=EvaluateAlt(this.env.adjoin(((Frame)bindings.getHead())), globals);
				};
				break;

			case 0:
				// Rule 0 follows the same steps as rule 2, ending in RunForcedQueryAlt.
				bindings=MatchTopAlt(args, this.env, globals);
				if ((bindings!=KStream.theEmptyStream)) {
					if ((exp==(RuleSymbols.CallXOperator))) {
						returnValue=bindings.flatmap((InternalFunction)(new GenericInternalFunction(this, 1, new object[]{globals})));
					} else {
						returnValue=RunForcedQueryAlt(this.env.adjoin(((Frame)bindings.getHead())), globals);
					};
				};
				break;

			}
			// Failure handling shared by all four rules. In CallXOperator mode it yields the empty
			// stream, a symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException. For example, rule 2 given a two-element args list fails
			// in MatchTopLevel and, with a SymbolAtom exp, returns that symbol.
			if ((bindings==KStream.theEmptyStream)) {
				if ((exp==(RuleSymbols.CallXOperator))) {
					returnValue=KStream.theEmptyStream;
				} else {
					if ((exp is SymbolAtom)) {
						returnValue=exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					};
				};
			};
			return returnValue;
		}
		/// <summary>
		/// Rebinds the same rule to another environment. globals is passed as null, which the
		/// constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure4(this.closureid, env, null);
		}
	}
}
