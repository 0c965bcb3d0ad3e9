/*
 * Implements a family of evaluator closures, selected by closureid, that analyse call-event
 * expressions and chain code-correction functions for the Kablok pattern-matching evaluator. Every
 * apply first matches its argument list into a Frame, adjoins the first matching frame to the
 * captured Environment, and then runs a body that looks up and applies functions found in that
 * environment. The call-event path binds all arguments as Parameter and matches a single funcall
 * or call form. It splits that form's id string at its last underscore into CompName and
 * EventName, stores them as Component and Event, then logs and applies the default call-event
 * correction. Backtracking steps are suspended as GenericPromise or GenericInternalFunction
 * objects that re-enter this class through call with a numeric label, so each label there must
 * match the one passed at its construction site.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq {
	/// <summary>
	/// Serializable ClosureAtom whose apply behaviour is chosen by closureid. Ids 3 and 4 are
	/// created here, by MakeCorrectionClosure and inside ApplyCorrections, so they always carry an
	/// environment prepared by those bodies.
	/// </summary>
	[Serializable()]
	public class ChainFlow:ClosureAtom {
		/// <summary>
		/// Selects the branch in apply. Ids outside 0 to 5 match no case, so evarg stays null, the
		/// fallback check is skipped and apply returns null without throwing.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not kept; only env is handed to the base closure, which is why
		/// getcopy can pass null.
		/// </summary>
		public ChainFlow(int cid,Environment env,Globals globals):base(env) {
			closureid = cid;

		}
		
		/// <summary>
		/// Continuation entry for suspended work. label picks the step, state holds the values
		/// captured at the construction site in the order given there, and arg is the stream
		/// element delivered (a frame, or a stream whose head is a frame). Labels not listed return
		/// null.
		/// </summary>
		public override Flowable call(int label,object[] state, Sexp arg) {
			Flowable _result_ = null;
			switch (label) {
				case 8:
					// Labels 8 and 0 are the per-frame bodies for closures 5 and 2 under
					// CallXOperator: each matched frame is adjoined to the closure env before the
					// body runs, through the shared static addjoinresult field.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					_result_ = LogAndCorrectCallEvent(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 7:
					// Labels 7, 5 and 3 resume a component-name scan one character past the
					// underscore where the previous solution was found. They restart from the
					// frame saved before CompName was bound, so a fresh CompName segment can be
					// tried.
					_result_ = MatchDotWithCompName(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 6:
					// Labels 6, 4 and 2 continue an event-name scan over the remaining characters,
					// once for each frame produced by a multi-solution character check.
					_result_ = MatchDotWithEventName((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 5:
					_result_ = MatchDotCompName(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 4:
					_result_ = MatchDotEventName((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 3:
					_result_ = MatchIdCompName(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 2:
					_result_ = MatchIdEventName((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 1:
					// Label 1 is the deferred alternative of MatchCallTarget: after the funcall
					// shape it tries the call shape on the same segment.
					_result_ = MatchCallAlternative((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					_result_ = MakeCorrectionClosure(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
			}
			return _result_;
		}
		
		/// <summary>
		/// Matches args according to closureid and, on success, runs the body on the first frame.
		/// exp is the expression being evaluated; it decides between single-frame and all-frame
		/// evaluation and what to return when the arguments do not fit.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable outStream = null;
			Flowable evarg = null;
			switch (this.closureid) {
				case 4:
					evarg = MatchCorrectionFunctionArg(args,env,globals);
					// Failure is signalled by returning the shared KStream.theEmptyStream
					// instance, so every check here compares by reference.
					if (!(evarg == KStream.theEmptyStream)) {
						outStream = ApplyCorrectionFunction(env.adjoin((Frame)evarg.getHead()),globals);
					}
					break;
				case 3:
					evarg = MatchExpArg(args,env,globals);
					if (!(evarg == KStream.theEmptyStream)) {
						outStream = ApplyCorrections(env.adjoin((Frame)evarg.getHead()),globals);
					}
					break;
				case 5:
					evarg = MatchParameterArgs(args,env,globals);
					if (!(evarg == KStream.theEmptyStream)) {
						// Under CallXOperator the body runs for every matching frame through
						// flatmap with label 8, instead of only the head frame.
						if (!(exp == Symbols.CallXOperator)) {
							outStream = LogAndCorrectCallEvent(env.adjoin((Frame)evarg.getHead()),globals);
						} else {
							// MatchParameterArgs always yields a frame, so this branch and the one
							// above never fall through to the fallback.
							Flowable stemp = evarg.flatmap(new GenericInternalFunction(this,8,globals));
							outStream = stemp;
						}
					}
					break;
				case 2:
					evarg = MatchCorrectionArgs(args,env,globals);
					if (!(evarg == KStream.theEmptyStream)) {
						if (!(exp == Symbols.CallXOperator)) {
							outStream = MakeCorrectionClosure(env.adjoin((Frame)evarg.getHead()),globals);
						} else {
							Flowable stemp = evarg.flatmap(new GenericInternalFunction(this,0,globals));
							outStream = stemp;
						}
					}
					break;
				case 1:
					evarg = MatchNameAndCorrectionArgs(args,env,globals);
					if (!(evarg == KStream.theEmptyStream)) {
						outStream = CallWithCorrection(env.adjoin((Frame)evarg.getHead()),globals);
					}
					break;
				case 0:
					evarg = MatchNameArg(args,env,globals);
					if (!(evarg == KStream.theEmptyStream)) {
						outStream = CallWithDefaultCorrection(env.adjoin((Frame)evarg.getHead()),globals);
					}
					break;
			}
			// Fallback when the arguments did not match: CallXOperator gets no solutions, a bare
			// symbol is returned unevaluated, and any other expression is rejected with
			// OutOfTheLanguageException.
			if (evarg == KStream.theEmptyStream) {
				if (exp == Symbols.CallXOperator) {
					outStream = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						outStream = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return outStream;
		}
		
		/// <summary>
		/// Copies keep the same closureid but bind the new environment; the null globals is ignored
		/// by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ChainFlow(closureid,env,null);
		}

		/// <summary>
		/// Never fails: the whole argument list, even an empty one, becomes the Parameter segment.
		/// </summary>
		public Flowable MatchParameterArgs(Compound exp,Environment env,Globals globals){
			Frame cframe = PairFrame.nil;
			return this.BindParameterSegment(exp,exp,cframe,env,globals);
		}

		public Flowable BindParameterSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			// A segment from exp to nil spans every remaining element of the list.
			SegmentAtom parameterSegment = new SegmentAtom(exp,Compound.nil);
			return cframe = cframe.addBinding(new Binding(Symbols.Parameter,parameterSegment));
		}

		/// <summary>
		/// Runs these steps in order: define Component and Event, try to fill them from the call
		/// target, then log and correct. The log call reads both variables, so they must exist
		/// before it runs.
		/// </summary>
		public Flowable LogAndCorrectCallEvent(Environment env,Globals globals){
			// Component and Event start as nil so they still exist when the target is not
			// recognised, because ExtractCallTarget only sets them on a match. forceAllSolutions
			// makes each definition take effect immediately.
			env.defineVariable(Symbols.Component,Compound.nil).forceAllSolutions();
			env.defineVariable(Symbols.Event,Compound.nil).forceAllSolutions();
			this.ExtractCallTarget(env,globals).forceAllSolutions();
			// Applies SeqSymbol to two results: SpecialLogEwiEvents called with
			// LogmErrorBehaviorDifferent, VbFormTypeName, Component, Event and TwoInt, and
			// RubyCallEventDefaultCorrection called with the Parameter elements spread as its
			// arguments.
			return env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.SpecialLogEwiEvents).apply(env.lookupVariable(Symbols.LogmErrorBehaviorDifferent).crossCons(CachedConstants.VbFormTypeName.crossCons(env.lookupVariable(Symbols.Component).crossCons(env.lookupVariable(Symbols.Event).crossCons(CachedConstants.TwoInt.crossCons(Compound.nil))))),null,globals).crossCons(env.lookupVariable(Symbols.RubyCallEventDefaultCorrection).apply(env.lookupVariable(Symbols.Parameter).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
		}

		/// <summary>
		/// Reads the Parameter segment and, when it holds a recognised call form, fills Component
		/// and Event. Only the head solution of the target match is used.
		/// </summary>
		public Flowable ExtractCallTarget(Environment env,Globals globals){
			Sexp exp = env.lookupVariable(Symbols.Parameter).getHead();
			Flowable subSt = null;
			Frame cframe = PairFrame.nil;
			subSt = this.MatchCallTarget(exp,cframe,env,globals);
			if (!(subSt == KStream.theEmptyStream)) {
				env = env.adjoin((Frame)subSt.getHead());
				return this.ExtractComponentAndEvent(env,globals);
			}
			// No call form matched, so Component and Event keep their nil values.
			return Compound.nil;
		}

		/// <summary>
		/// Tries three shapes of FunRef in order: id, dot, then dotwith. The first that matches
		/// sets the names, and the others are not tried.
		/// </summary>
		public Flowable ExtractComponentAndEvent(Environment env,Globals globals){
			Sexp exp = env.lookupVariable(Symbols.FunRef).getHead();
			Flowable subSt = null;
			Frame cframe = PairFrame.nil;
			subSt = this.MatchId(exp,cframe,env,globals);
			if (!(subSt == KStream.theEmptyStream)) {
				env = env.adjoin((Frame)subSt.getHead());
				return this.SetNamesFromId(env,globals);
			}
			subSt = this.MatchDot(exp,cframe,env,globals);
			if (!(subSt == KStream.theEmptyStream)) {
				env = env.adjoin((Frame)subSt.getHead());
				return this.SetNamesFromDot(env,globals);
			}
			subSt = this.MatchDotWith(exp,cframe,env,globals);
			if (!(subSt == KStream.theEmptyStream)) {
				env = env.adjoin((Frame)subSt.getHead());
				return this.SetNamesFromDotWith(env,globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Converts the CompName and EventName character segments to strings through StringName.
		/// Component is forced here; the Event assignment is returned and forced by
		/// LogAndCorrectCallEvent.
		/// </summary>
		public Flowable SetNamesFromDotWith(Environment env,Globals globals){
			env.setVariable(Symbols.Component,env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil),null,globals)).forceAllSolutions();
			return env.setVariable(Symbols.Event,env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil),null,globals));
		}

		/// <summary>
		/// Accepts a form with functor DotWithSymbol and exactly one argument, which must itself be
		/// an id form.
		/// </summary>
		public Flowable MatchDotWith(Sexp exp,Frame cframe,Environment env,Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotWithSymbol);
			if (exp!=null) {
				return this.MatchDotWithArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotWithArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			// True only for a one-element list: non-empty with a nil tail.
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				return this.MatchDotWithId(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotWithId(Sexp exp,Frame cframe,Environment env,Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdSymbol);
			if (exp!=null) {
				return this.MatchDotWithIdArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotWithIdArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				return this.MatchDotWithIdString(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Anything other than a StringAtom fails; the string is scanned as a list of character
		/// atoms.
		/// </summary>
		public Flowable MatchDotWithIdString(Sexp exp,Frame cframe,Environment env,Globals globals){
			if (exp is StringAtom) {
				return this.MatchDotWithIdChars(((StringAtom)exp).toCharList(),cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotWithIdChars(Compound exp,Frame cframe,Environment env,Globals globals){
			return this.MatchDotWithCompName(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same split as MatchIdCompName: CompName ends at the last underscore and EventName is the
		/// rest.
		/// </summary>
		public Flowable MatchDotWithCompName(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			Frame startFrame = cframe;
			Flowable subSt = null;
			// The segment starts empty (iseg to exp) and is widened by setEnd as the loop
			// advances; the frame holds this same object, so it sees the current end.
			SegmentAtom compNameSegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.CompName,compNameSegment));
			while (!(exp==Compound.nil)) {
				if (!((subSt = this.MatchDotWithUnderscore(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable stemp = subSt;
					// Returns the first split found, with a promise that resumes scanning after
					// this underscore for further splits.
					return stemp.interleave(new GenericPromise(this,7,exp,iseg,startFrame,env,globals));
				}
				exp = exp.cdr;
				compNameSegment.setEnd(exp);
			}
			// Here exp is nil, so this yields the empty stream: a string with no underscore does
			// not match.
			return this.MatchDotWithUnderscore(exp,cframe,env,globals);
		}

		public Flowable MatchDotWithUnderscore(Compound exp,Frame cframe,Environment env,Globals globals){
			// Succeeds only when the current character equals CharAtomUnderscore; that character
			// is skipped and belongs to neither name.
			if (!((exp==Compound.nil)||(!exp.car.equalp(CachedConstants.CharAtomUnderscore)))) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.MatchDotWithEventName(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Requires every remaining character to differ from the underscore. Meeting one makes
		/// MatchDotWithEnd fail on the unconsumed rest, so EventName always lies after the last
		/// underscore and may be empty.
		/// </summary>
		public Flowable MatchDotWithEventName(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			Flowable subSt = null;
			Frame charFrame = cframe;
			SegmentAtom eventNameSegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.EventName,eventNameSegment));
			while (!(exp==Compound.nil)) {
				// Character checks run against charFrame, which lacks the EventName binding; the
				// frame returned at the end is cframe, which has it.
				if (!((subSt = this.MatchDotWithEventChar(exp.car,charFrame,env,globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (subSt.isSingletonStream()) {
						charFrame = (Frame)subSt.getHead();
					} else {
						Flowable stemp = subSt;
						// If a character check ever gives several frames, the scan continues
						// separately for each one, starting after that character.
						return stemp.flatmap(new GenericInternalFunction(this,6,exp,iseg,env,globals));
					}
				} else {
					return this.MatchDotWithEnd(exp,cframe,env,globals);
				}
				eventNameSegment.setEnd(exp);
			}
			return this.MatchDotWithEnd(exp,cframe,env,globals);
		}

		public Flowable MatchDotWithEventChar(Sexp exp,Frame cframe,Environment env,Globals globals){
			// Inverts IsDotWithUnderscore: a non-underscore character passes with the frame
			// unchanged, and an underscore fails.
			if (!((this.IsDotWithUnderscore(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchDotWithEnd(Compound exp,Frame cframe,Environment env,Globals globals){
			// Succeeds only when all characters have been consumed.
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable IsDotWithUnderscore(Sexp exp,Frame cframe,Environment env,Globals globals){
			if (!(exp.equalp(CachedConstants.CharAtomUnderscore))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable SetNamesFromDot(Environment env,Globals globals){
			env.setVariable(Symbols.Component,env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil),null,globals)).forceAllSolutions();
			return env.setVariable(Symbols.Event,env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil),null,globals));
		}

		/// <summary>
		/// Accepts a form with functor DotSymbol and exactly two arguments: the first is bound as
		/// Item and the second must be an id form.
		/// </summary>
		public Flowable MatchDot(Sexp exp,Frame cframe,Environment env,Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotSymbol);
			if (exp!=null) {
				return this.MatchDotArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			if (!(exp==Compound.nil)) {
				// Item is bound without any check on its shape.
				cframe = cframe.addBinding(new Binding(Symbols.Item,exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// After Item, exactly one argument must remain; a third argument makes the match fail.
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				return this.MatchDotId(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotId(Sexp exp,Frame cframe,Environment env,Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdSymbol);
			if (exp!=null) {
				return this.MatchDotIdArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotIdArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				return this.MatchDotIdString(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotIdString(Sexp exp,Frame cframe,Environment env,Globals globals){
			if (exp is StringAtom) {
				return this.MatchDotIdChars(((StringAtom)exp).toCharList(),cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotIdChars(Compound exp,Frame cframe,Environment env,Globals globals){
			return this.MatchDotCompName(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same split as MatchIdCompName, with resumption through label 5.
		/// </summary>
		public Flowable MatchDotCompName(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			Frame startFrame = cframe;
			Flowable subSt = null;
			SegmentAtom compNameSegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.CompName,compNameSegment));
			while (!(exp==Compound.nil)) {
				if (!((subSt = this.MatchDotUnderscore(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable stemp = subSt;
					return stemp.interleave(new GenericPromise(this,5,exp,iseg,startFrame,env,globals));
				}
				exp = exp.cdr;
				compNameSegment.setEnd(exp);
			}
			return this.MatchDotUnderscore(exp,cframe,env,globals);
		}

		public Flowable MatchDotUnderscore(Compound exp,Frame cframe,Environment env,Globals globals){
			if (!((exp==Compound.nil)||(!exp.car.equalp(CachedConstants.CharAtomUnderscore)))) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.MatchDotEventName(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same rule as MatchDotWithEventName: no underscore may follow, and an empty event name is
		/// accepted.
		/// </summary>
		public Flowable MatchDotEventName(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			Flowable subSt = null;
			Frame charFrame = cframe;
			SegmentAtom eventNameSegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.EventName,eventNameSegment));
			while (!(exp==Compound.nil)) {
				if (!((subSt = this.MatchDotEventChar(exp.car,charFrame,env,globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (subSt.isSingletonStream()) {
						charFrame = (Frame)subSt.getHead();
					} else {
						Flowable stemp = subSt;
						return stemp.flatmap(new GenericInternalFunction(this,4,exp,iseg,env,globals));
					}
				} else {
					return this.MatchDotEnd(exp,cframe,env,globals);
				}
				eventNameSegment.setEnd(exp);
			}
			return this.MatchDotEnd(exp,cframe,env,globals);
		}

		public Flowable MatchDotEventChar(Sexp exp,Frame cframe,Environment env,Globals globals){
			if (!((this.IsDotUnderscore(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchDotEnd(Compound exp,Frame cframe,Environment env,Globals globals){
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable IsDotUnderscore(Sexp exp,Frame cframe,Environment env,Globals globals){
			if (!(exp.equalp(CachedConstants.CharAtomUnderscore))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable SetNamesFromId(Environment env,Globals globals){
			env.setVariable(Symbols.Component,env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil),null,globals)).forceAllSolutions();
			return env.setVariable(Symbols.Event,env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil),null,globals));
		}

		/// <summary>
		/// Accepts a form with functor IdSymbol and exactly one StringAtom argument.
		/// </summary>
		public Flowable MatchId(Sexp exp,Frame cframe,Environment env,Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdSymbol);
			if (exp!=null) {
				return this.MatchIdArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchIdArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				return this.MatchIdString(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchIdString(Sexp exp,Frame cframe,Environment env,Globals globals){
			if (exp is StringAtom) {
				return this.MatchIdChars(((StringAtom)exp).toCharList(),cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchIdChars(Compound exp,Frame cframe,Environment env,Globals globals){
			return this.MatchIdCompName(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Splits the characters at the last underscore. For "Button1_Click" the underscore at
		/// index 7 leaves "Click" without underscores, giving CompName "Button1" and EventName
		/// "Click". For "My_Button_Click" the split at index 2 fails because "Button_Click"
		/// contains an underscore, and the scan goes on to give "My_Button" and "Click". "_Click"
		/// gives an empty CompName.
		/// </summary>
		public Flowable MatchIdCompName(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			Frame startFrame = cframe;
			Flowable subSt = null;
			SegmentAtom compNameSegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.CompName,compNameSegment));
			while (!(exp==Compound.nil)) {
				if (!((subSt = this.MatchIdUnderscore(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable stemp = subSt;
					// The promise carries exp so label 3 can restart from exp.cdr with startFrame,
					// where CompName is not yet bound.
					return stemp.interleave(new GenericPromise(this,3,exp,iseg,startFrame,env,globals));
				}
				exp = exp.cdr;
				compNameSegment.setEnd(exp);
			}
			return this.MatchIdUnderscore(exp,cframe,env,globals);
		}

		public Flowable MatchIdUnderscore(Compound exp,Frame cframe,Environment env,Globals globals){
			if (!((exp==Compound.nil)||(!exp.car.equalp(CachedConstants.CharAtomUnderscore)))) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.MatchIdEventName(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same rule as MatchDotWithEventName; for "Foo_" the event segment is empty and still
		/// matches.
		/// </summary>
		public Flowable MatchIdEventName(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			Flowable subSt = null;
			Frame charFrame = cframe;
			SegmentAtom eventNameSegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.EventName,eventNameSegment));
			while (!(exp==Compound.nil)) {
				if (!((subSt = this.MatchIdEventChar(exp.car,charFrame,env,globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (subSt.isSingletonStream()) {
						charFrame = (Frame)subSt.getHead();
					} else {
						Flowable stemp = subSt;
						return stemp.flatmap(new GenericInternalFunction(this,2,exp,iseg,env,globals));
					}
				} else {
					return this.MatchIdEnd(exp,cframe,env,globals);
				}
				eventNameSegment.setEnd(exp);
			}
			return this.MatchIdEnd(exp,cframe,env,globals);
		}

		public Flowable MatchIdEventChar(Sexp exp,Frame cframe,Environment env,Globals globals){
			if (!((this.IsIdUnderscore(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchIdEnd(Compound exp,Frame cframe,Environment env,Globals globals){
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable IsIdUnderscore(Sexp exp,Frame cframe,Environment env,Globals globals){
			if (!(exp.equalp(CachedConstants.CharAtomUnderscore))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Tries the funcall shape now and the call shape lazily through label 1. interleave merges
		/// both solution streams, and each binds FunRef and Rest.
		/// </summary>
		public Flowable MatchCallTarget(Sexp exp,Frame cframe,Environment env,Globals globals){
			Frame startFrame = cframe;
			Flowable subSt = null;
			subSt = this.MatchFuncallSegment(exp,cframe,env,globals);
			Flowable stemp = subSt;
			return stemp.interleave(new GenericPromise(this,1,exp,startFrame,env,globals));
		}

		public Flowable MatchCallAlternative(Sexp exp,Frame cframe,Environment env,Globals globals){
			return this.MatchCallSegment(exp,cframe,env,globals);
		}

		public Flowable MatchCallSegment(Sexp exp,Frame cframe,Environment env,Globals globals){
			// The value must be a SegmentAtom, as bound by MatchParameterArgs; its contents are
			// the original argument list.
			if (exp is SegmentAtom) {
				return this.MatchCallSingle(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCallSingle(Compound exp,Frame cframe,Environment env,Globals globals){
			// Only a call with exactly one argument is inspected; zero or several arguments give
			// no target.
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				return this.MatchCall(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCall(Sexp exp,Frame cframe,Environment env,Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CallSymbol);
			if (exp!=null) {
				return this.MatchCallArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The form needs at least a function reference. It is bound as FunRef, and all remaining
		/// arguments, possibly none, become the Rest segment.
		/// </summary>
		public Flowable MatchCallArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			if (!(exp==Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Symbols.FunRef,exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.BindCallRest(exp,exp,cframe,env,globals);
		}

		public Flowable BindCallRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			SegmentAtom restSegment = new SegmentAtom(exp,Compound.nil);
			return cframe = cframe.addBinding(new Binding(Symbols.Rest,restSegment));
		}

		public Flowable MatchFuncallSegment(Sexp exp,Frame cframe,Environment env,Globals globals){
			if (exp is SegmentAtom) {
				return this.MatchFuncallSingle(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFuncallSingle(Compound exp,Frame cframe,Environment env,Globals globals){
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				return this.MatchFuncall(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFuncall(Sexp exp,Frame cframe,Environment env,Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.FuncallSymbol);
			if (exp!=null) {
				return this.MatchFuncallArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same binding of FunRef and Rest as MatchCallArgs, for the FuncallSymbol form.
		/// </summary>
		public Flowable MatchFuncallArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			if (!(exp==Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Symbols.FunRef,exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.BindFuncallRest(exp,exp,cframe,env,globals);
		}

		public Flowable BindFuncallRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			SegmentAtom restSegment = new SegmentAtom(exp,Compound.nil);
			return cframe = cframe.addBinding(new Binding(Symbols.Rest,restSegment));
		}

		/// <summary>
		/// The first argument is the new method name text and all others are correction functions.
		/// An empty list fails.
		/// </summary>
		public Flowable MatchCorrectionArgs(Compound exp,Environment env,Globals globals){
			Frame cframe = PairFrame.nil;
			if (!(exp==Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Symbols.NewMethodNameText,exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.BindCorrectionFunctions(exp,exp,cframe,env,globals);
		}

		public Flowable BindCorrectionFunctions(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			SegmentAtom functionsSegment = new SegmentAtom(exp,Compound.nil);
			return cframe = cframe.addBinding(new Binding(Symbols.CodeCorrectionFunctions,functionsSegment));
		}

		/// <summary>
		/// Curried step: returns closure 3 over an environment holding NewMethodNameText and
		/// CodeCorrectionFunctions; that closure is later applied to the expression to correct.
		/// </summary>
		public Flowable MakeCorrectionClosure(Environment env,Globals globals){
			return new ChainFlow(3,env,globals);
		}

		/// <summary>
		/// Accepts exactly one argument, the expression to correct.
		/// </summary>
		public Flowable MatchExpArg(Compound exp,Environment env,Globals globals){
			Frame cframe = PairFrame.nil;
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				cframe = cframe.addBinding(new Binding(Symbols.Exp,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Result is defined before the correction functions run because each of them reads Result
		/// and replaces it with its own output.
		/// </summary>
		public Flowable ApplyCorrections(Environment env,Globals globals){
			// The starting value is ChangeCallEventName applied to the expression and the new
			// method name text.
			env.defineVariable(Symbols.Result,env.lookupVariable(Symbols.ChangeCallEventName).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.NewMethodNameText).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			// Each correction function is wrapped in closure 4 over this environment, where Result
			// was just defined. MapSegment applies the wrapper to every element of the
			// CodeCorrectionFunctions segment, so each output feeds the next in the order
			// MapSegment visits them.
			env.lookupVariable(Symbols.MapSegment).apply(new ChainFlow(4,env,globals).crossCons(env.lookupVariable(Symbols.CodeCorrectionFunctions).crossCons(Compound.nil)),null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.AtSymbol).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}

		/// <summary>
		/// Accepts exactly one argument: the correction function to run.
		/// </summary>
		public Flowable MatchCorrectionFunctionArg(Compound exp,Environment env,Globals globals){
			Frame cframe = PairFrame.nil;
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				cframe = cframe.addBinding(new Binding(Symbols.CodeCorrectionFunction,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Replaces Result with the function's output on the current Result, as a single step of
		/// the chain in ApplyCorrections.
		/// </summary>
		public Flowable ApplyCorrectionFunction(Environment env,Globals globals){
			return env.setVariable(Symbols.Result,env.lookupVariable(Symbols.CodeCorrectionFunction).apply(env.lookupVariable(Symbols.Result).crossCons(Compound.nil),null,globals));
		}

		public Flowable MatchNameAndCorrectionArgs(Compound exp,Environment env,Globals globals){
			Frame cframe = PairFrame.nil;
			// Requires exactly two arguments, the method name text and an explicit event
			// correction; any other count fails.
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(Symbols.NewMethodNameText,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.EventCorrection,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the explicit correction to DefaultRubyCallEventFun together with the name text.
		/// </summary>
		public Flowable CallWithCorrection(Environment env,Globals globals){
			return env.lookupVariable(Symbols.DefaultRubyCallEventFun).apply(env.lookupVariable(Symbols.NewMethodNameText).crossCons(env.lookupVariable(Symbols.EventCorrection).crossCons(Compound.nil)),null,globals);
		}

		public Flowable MatchNameArg(Compound exp,Environment env,Globals globals){
			Frame cframe = PairFrame.nil;
			// Accepts exactly one argument, the method name text.
			if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
				cframe = cframe.addBinding(new Binding(Symbols.NewMethodNameText,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same call as CallWithCorrection, but with RubyCallEventDefaultCorrection supplied in
		/// place of a caller-given correction.
		/// </summary>
		public Flowable CallWithDefaultCorrection(Environment env,Globals globals){
			return env.lookupVariable(Symbols.DefaultRubyCallEventFun).apply(env.lookupVariable(Symbols.NewMethodNameText).crossCons(env.lookupVariable(Symbols.RubyCallEventDefaultCorrection).crossCons(Compound.nil)),null,globals);
		}

	}
}
