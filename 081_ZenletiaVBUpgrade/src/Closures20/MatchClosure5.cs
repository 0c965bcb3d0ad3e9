/*
 * Implements four pattern-matching clauses of one closure, selected by closureid, each matching
 * the argument list against a fixed shape and, on success, evaluating a short body in the closure
 * environment extended with the matched bindings. Every matcher returns a frame or a stream of
 * frames, or the shared KStream.theEmptyStream to signal failure, and each step passes the growing
 * frame to the next. Where a match can succeed in more than one way, the rest of the work is
 * packed into a GenericInternalFunction or GenericPromise holding a label and a state array, which
 * the runtime later hands back to call to resume at the matching method. Clauses 0 and 1 split a
 * string at an underscore into CompName and EventName and return String applied to CompName;
 * clause 3 reads the second of two UpgradeSymbols.AmpId strings inside a UpgradeSymbols.AmpTypeDot
 * functor; clause 2 returns a constant.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures20 {
	/// <summary>
	/// Each instance runs only the clause chosen by closureid; the match methods keep no state
	/// between calls except through the frames and continuations they build.
	/// </summary>
	[System.Serializable]
	public class MatchClosure5: ClosureAtom {
		/// <summary>
		/// Entry for clause 3: the argument list must hold exactly one element, and matching starts
		/// from the empty frame PairFrame.nil.
		/// </summary>
		public Flowable MatchHeadAtom(Compound exp, Environment env, Globals globals) {
			Frame emptyFrame = PairFrame.nil;
			if(!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return MatchFunctorExpression(exp.car, emptyFrame, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression yields null on a mismatch; otherwise exp is reassigned to
			// the checked compound, so its cdr is the functor's operand list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpTypeDot)) != null) {
				return MatchAndContinue(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first operand, then continues each resulting frame through label 6 with the
		/// remaining operands; an empty operand list fails at once.
		/// </summary>
		public Flowable MatchAndContinue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!object.ReferenceEquals(exp, Compound.nil)) {
				Flowable operandMatches = MatchFunctorOperand(exp.car, cframe, env, globals);
				MatchClosure5 self=this;
				return (operandMatches).flatmap(new GenericInternalFunction(self, 6, exp.cdr, env, globals));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs after the first operand matched, so requiring exactly one remaining element means
		/// the functor must have exactly two operands.
		/// </summary>
		public Flowable MatchListHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return MatchFunctorHead(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null) {
				return MatchListTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return MatchStringHead(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStringHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp is StringAtom) {
				// toCharList turns the string into a list of character atoms, which the segment
				// bindings below refer to.
				return MatchStringChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound iseg = exp;
			return BindSegmentWithName(exp, iseg, cframe, env, globals);
		}
		public Flowable BindSegmentWithName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds TypeName to a segment covering the whole character list (end Compound.nil);
			// the extended frame is itself the successful match result.
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeName, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// First operand: the same single-string UpgradeSymbols.AmpId shape, but its characters are
		/// bound to ClassName instead of TypeName.
		/// </summary>
		public Flowable MatchFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null) {
				return MatchOperandHead(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOperandHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return MatchStringOperand(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStringOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp is StringAtom) {
				return MatchStringCharsAlt(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStringCharsAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound iseg = exp;
			return BindSegmentAlt(exp, iseg, cframe, env, globals);
		}
		public Flowable BindSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.ClassName, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Body of clause 3: env already carries the matched frame, so String is looked up and
		/// applied to TypeName's value crossAppended with Compound.nil, with null as the exp
		/// argument.
		/// </summary>
		public Flowable ApplyWithNilTail(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.TypeName).crossAppend(Compound.nil), null, globals);
		}
		/// <summary>
		/// Clause 2 matcher: accepts any one-element argument list whatever its content and returns
		/// the empty frame, so nothing is bound.
		/// </summary>
		public Flowable ReturnFrameIfEmpty(Compound exp, Environment env, Globals globals) {
			Frame emptyFrame = PairFrame.nil;
			if(!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return emptyFrame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 2 ignores its environment and returns the VbNameTable.EmptyText constant.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals) {
			return VbNameTable.EmptyText;
		}
		/// <summary>
		/// Entry for clause 1: the single argument must be a bare StringAtom, unlike clause 0,
		/// which needs it wrapped in a functor.
		/// </summary>
		public Flowable MatchEntryHead(Compound exp, Environment env, Globals globals) {
			Frame emptyFrame = PairFrame.nil;
			if(!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return MatchEntryOperand(exp.car, emptyFrame, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEntryOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp is StringAtom) {
				return MatchEntryChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEntryChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound iseg = exp;
			return MatchSegmentLoop(exp, iseg, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position as the split point. CompName covers the characters from iseg up to
		/// exp, and at each step SkipLeadingMarker tests whether an underscore at exp leads to a
		/// valid EventName. For "Text1_Click" the test first succeeds at index 5, giving CompName
		/// "Text1" and EventName "Click".
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			Flowable markerMatches = null;
			// The binding holds this same segment object, so each setEnd below lengthens CompName
			// in place as the loop advances.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.CompName, segment));
			while(!object.ReferenceEquals(exp, Compound.nil)) {
				if(!object.ReferenceEquals(markerMatches = SkipLeadingMarker(exp, cframe, env, globals), KStream.theEmptyStream)) {
					// Returns the first success interleaved with a promise (label 4) that resumes
					// one character later. The promise uses startFrame, which lacks this CompName
					// binding, and builds a fresh segment, so frames already returned keep their
					// own extent.
					return markerMatches.interleave(new GenericPromise(this, 4, exp, iseg, startFrame, env, globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only after the whole list was scanned; with exp at Compound.nil the marker
			// test fails, giving the empty stream.
			return SkipLeadingMarker(exp, cframe, env, globals);
		}
		public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
			// A split point must hold an underscore; it is skipped, and the EventName segment
			// starts just after it.
			if(!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp(VbNameTable.CharUnderscore)) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds EventName to the run from iseg to exp and extends it across every character that
		/// is not an underscore. The run must reach the end of the list. For "A_B_C", the split at
		/// index 1 fails at the second underscore, while the split at index 3 yields CompName "A_B"
		/// and EventName "C".
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable elementMatches = null;
			Frame innerFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, segment));
			while(!object.ReferenceEquals(exp, Compound.nil)) {
				if(!object.ReferenceEquals(elementMatches = CheckNotEmptyFrame(exp.car, innerFrame, env, globals), KStream.theEmptyStream)) {
					exp = exp.cdr;
					// A single resulting frame becomes the frame for the next character; otherwise
					// each result resumes through label 3 with the remaining list.
					if(elementMatches.isSingletonStream()) {
						innerFrame = (Frame) elementMatches.getHead();
					}
					else {
						return (elementMatches).flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals));
					}
				}
				else {
					// A further underscore stops the run. RequireNilTail then fails because exp is
					// not Compound.nil, so only a split at the last underscore can succeed.
					return RequireNilTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return RequireNilTail(exp, cframe, env, globals);
		}
		public Flowable CheckNotEmptyFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Inverts CheckEqualAtom: the character passes, keeping the frame unchanged, exactly
			// when it is not an underscore.
			if(object.ReferenceEquals(CheckEqualAtom(exp, cframe, env, globals), KStream.theEmptyStream)) return cframe; else return KStream.theEmptyStream;
		}
		public Flowable RequireNilTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckEqualAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp.equalp(VbNameTable.CharUnderscore)) return cframe; else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of clause 1: applies String to CompName's value crossAppended with Compound.nil;
		/// EventName is bound but not read here.
		/// </summary>
		public Flowable ApplyNilTailAlt(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.CompName).crossAppend(Compound.nil), null, globals);
		}
		/// <summary>
		/// Entry for clause 0: same split as clause 1, but the single argument must be an
		/// UpgradeSymbols.AmpId functor with one StringAtom operand.
		/// </summary>
		public Flowable MatchTailHead(Compound exp, Environment env, Globals globals) {
			Frame emptyFrame = PairFrame.nil;
			if(!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return MatchTailFunctor(exp.car, emptyFrame, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null) {
				return MatchTailOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return MatchTailString(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailString(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp is StringAtom) {
				return MatchTailChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound iseg = exp;
			return MatchTailSegmentLoop(exp, iseg, cframe, env, globals);
		}
		/// <summary>
		/// Same algorithm as MatchSegmentLoop, with continuations labelled 1 and 0 so that call
		/// resumes in these clause-0 methods.
		/// </summary>
		public Flowable MatchTailSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			Flowable markerMatches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.CompName, segment));
			while(!object.ReferenceEquals(exp, Compound.nil)) {
				if(!object.ReferenceEquals(markerMatches = SkipTailMarker(exp, cframe, env, globals), KStream.theEmptyStream)) {
					// Label 1 resumes the scan one character later from startFrame, keeping
					// earlier results' CompName segments intact, as in clause 1.
					return markerMatches.interleave(new GenericPromise(this, 1, exp, iseg, startFrame, env, globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return SkipTailMarker(exp, cframe, env, globals);
		}
		public Flowable SkipTailMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp(VbNameTable.CharUnderscore)) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return MatchTailSequence(exp, exp, cframe, env, globals);
		}
		public Flowable MatchTailSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable elementMatches = null;
			Frame innerFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, segment));
			while(!object.ReferenceEquals(exp, Compound.nil)) {
				if(!object.ReferenceEquals(elementMatches = CheckTailAtom(exp.car, innerFrame, env, globals), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if(elementMatches.isSingletonStream()) {
						innerFrame = (Frame) elementMatches.getHead();
					}
					else {
						// Label 0 continues the EventName run on each frame when the element check
						// does not give a single frame.
						return (elementMatches).flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
					}
				}
				else {
					return RequireTailNil(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return RequireTailNil(exp, cframe, env, globals);
		}
		public Flowable CheckTailAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(object.ReferenceEquals(CheckTailEqual(exp, cframe, env, globals), KStream.theEmptyStream)) return cframe; else return KStream.theEmptyStream;
		}
		public Flowable RequireTailNil(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckTailEqual(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp.equalp(VbNameTable.CharUnderscore)) return cframe; else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of clause 0, identical in effect to clause 1's body: String applied to CompName.
		/// </summary>
		public Flowable ApplyTailNil(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.CompName).crossAppend(Compound.nil), null, globals);
		}
		/// <summary>
		/// Resumes a suspended match or body for the given label; state holds the values captured
		/// when the continuation was built, in the order passed to its constructor.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retVal = null;
			switch(label) {
				// Body labels 7, 5 and 2 adjoin the head of arg as a frame onto the closure's own
				// env field rather than a captured one, passing it through the shared static
				// InternalFunction.addjoinresult.
				case 7  :   InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());retVal = ApplyWithNilTail(InternalFunction.addjoinresult, (Globals) state[0]);
break;
				// Label 6: state is {remaining operands, env, globals}, and arg is the frame
				// produced by the first operand.
				case 6  :   retVal = MatchListHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
				case 5  :   InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());retVal = ApplyNilTailAlt(InternalFunction.addjoinresult, (Globals) state[0]);
break;
				// Label 4: state is {position, iseg, startFrame, env, globals}; cdr moves the
				// split one character past the position that already succeeded.
				case 4  :   retVal = MatchSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
break;
				// Label 3: state is {rest of list, iseg, env, globals}, and arg is the frame to
				// continue the EventName run with.
				case 3  :   retVal = MatchSegmentSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
break;
				case 2  :   InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());retVal = ApplyTailNil(InternalFunction.addjoinresult, (Globals) state[0]);
break;
				case 1  :   retVal = MatchTailSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
break;
				case 0  :   retVal = MatchTailSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
break;
			}
			return retVal;
		}
		/// <summary>
		/// Selects which of the four clauses apply runs; set only by the constructor.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base class; the globals argument is not stored.
		/// </summary>
		public MatchClosure5(int cid, Environment env, Globals globals) : base (env) { closureid = cid; }
		/// <summary>
		/// Runs the selected clause's matcher, then evaluates its body. When exp is not
		/// UpgradeSymbols.Callxoperator, only the first matching frame is used; otherwise every
		/// frame is mapped through the body continuation.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retVal = null;
			Flowable args_ = null;

			switch(closureid) {
			case 3: 
				args_ = MatchHeadAtom(args, env, globals);if (!object.ReferenceEquals(args_, KStream.theEmptyStream)) {
				if (!object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator)) {
					retVal = ApplyWithNilTail(env.adjoin((Frame) args_.getHead()), globals);
				}
				else {
					retVal = (args_).flatmap(new GenericInternalFunction(this, 7, globals));
				}
			}
			break;
			case 2: 
				args_ = ReturnFrameIfEmpty(args, env, globals);if (!object.ReferenceEquals(args_, KStream.theEmptyStream)) {
				retVal = EmptyResult(env.adjoin((Frame) args_.getHead()), globals);
			}
			break;
			case 1: 
				args_ = MatchEntryHead(args, env, globals);if (!object.ReferenceEquals(args_, KStream.theEmptyStream)) {
				if (!object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator)) {
					retVal = ApplyNilTailAlt(env.adjoin((Frame) args_.getHead()), globals);
				}
				else {
					retVal = (args_).flatmap(new GenericInternalFunction(this, 5, globals));
				}
			}
			break;
			case 0: 
				args_ = MatchTailHead(args, env, globals);if (!object.ReferenceEquals(args_, KStream.theEmptyStream)) {
				if (!object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator)) {
					retVal = ApplyTailNil(env.adjoin((Frame) args_.getHead()), globals);
				}
				else {
					retVal = (args_).flatmap(new GenericInternalFunction(this, 2, globals));
				}
			}
			break;
			}
			// No match: a Callxoperator request gets the empty stream, a SymbolAtom exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (object.ReferenceEquals(args_, KStream.theEmptyStream))
			{
			if (object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
			retVal = KStream.theEmptyStream;
			else if (exp is SymbolAtom)
			retVal = exp;
			else
			throw new OutOfTheLanguageException(exp);
			}
			return retVal;
		}
		/// <summary>
		/// Produces the same clause bound to another environment; null is safe for globals because
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new MatchClosure5(closureid, env, null);
		}
	}
}
