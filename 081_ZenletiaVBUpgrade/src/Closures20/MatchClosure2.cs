/*
 * Implements four pattern-matched closures, chosen by closureid, whose patterns accept typed
 * functor forms and string literals and whose bodies build numbers or result forms. apply matches
 * the argument list through chains of small Match methods, each of which returns no match, one
 * Frame, or a stream of frames. Alternatives are merged with interleave and deferred lazily
 * through GenericPromise, while follow-on steps run per frame through flatmap and
 * GenericInternalFunction. Both kinds of deferred step come back into call with an integer label
 * and their captured state, so the labels are the wiring between methods. Each body then runs in
 * the closure environment adjoined with a match frame and reads the bound names back by lookup.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20 {
	/// <summary>
	/// Holds four argument patterns with their bodies, picked by closureid. Every matcher returns
	/// KStream.theEmptyStream for no match, a single Frame (used directly as a one-element
	/// Flowable), or a stream of frames, and a failed step returns empty rather than throwing. A
	/// deferred step is stored as a label number plus an object[] of captured values and replayed
	/// through call, so each label's state layout must match the place where it is created.
	/// </summary>
	[Serializable]
	public class MatchClosure2:ClosureAtom {
		
		/// <summary>
		/// Pattern of closure 3 takes exactly three arguments: a no-argument form headed by one of
		/// six type functors, a no-argument AmpString form, and a string literal. Matching starts
		/// from an empty frame. Each frame produced for the first argument is fed through label 33
		/// to check the rest, and an empty argument list yields no match.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil) return MatchPrefix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Checks the second argument. Label 33 passes the remaining list in state[0] and the frame
		/// as arg, and label 32 then checks what follows it.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil) return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals){
			// The third argument must be the last one; a fourth argument makes the whole match
			// fail.
			if((exp != Compound.nil && exp.cdr == Compound.nil)) return MatchStringAtom(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Only a StringAtom is accepted. Its characters are turned into a list so the sign and the
		/// digits can be matched one character at a time.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is StringAtom)  return MatchCompoundBody(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchCompoundBody(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchAlternatives(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Splits an optional leading dash from the digits. When the first character equals
		/// CharDash, two readings are interleaved: IsNegative TRUE with the dash dropped, and
		/// IsNegative FALSE with the dash kept, which then fails unless the dash passes the
		/// PropDigit type test. For "-12" the first reading binds Digits to "12"; for "12" only the
		/// FALSE reading is tried. An empty string reaches MatchPairBinding with nothing after the
		/// flag, so it yields no match.
		/// </summary>
		public Flowable MatchAlternatives(Compound exp, Frame cframe, Environment env, Globals globals){
			if(Compound.nil == exp) return MatchPairBinding(new Compound(Globals.FALSE, exp), cframe, env, globals);
			Flowable matched = MatchLiteral(exp.car, cframe, env, globals);
			// MatchLiteral hands back the frame itself on a hit, which is why its result can be
			// cast to Frame here.
			if(matched != KStream.theEmptyStream) return MatchPairBinding(new Compound(Globals.TRUE, exp.cdr), (Frame) matched, env, globals).interleave(MatchPairBinding(new Compound(Globals.FALSE, exp), cframe, env, globals));
			return MatchPairBinding(new Compound(Globals.FALSE, exp), cframe, env, globals);
		}
		
		
		public Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharDash)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		/// <summary>
		/// exp is the two-part list built by MatchAlternatives: the IsNegative flag, then the
		/// remaining characters. At least one character must follow the flag, and it must pass the
		/// PropDigit type test. Label 31 then scans onward with state[0] holding the characters
		/// after that first digit and state[1] the list starting at it, so the Digits segment
		/// always contains at least one digit.
		/// </summary>
		public Flowable MatchPairBinding(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsNegative, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil)
			{
				Flowable typed = MatchTypedSingle(exp.car, cframe, env, globals);
				return typed.flatmap(new GenericInternalFunction(this, 31, exp.cdr, exp, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Binds Digits to a SegmentAtom running from iseg to exp and grows it in place with setEnd
		/// as each further character passes the PropDigit test. The type test uses resultf, the
		/// frame without the Digits binding, while the frame returned is cframe, which carries the
		/// binding. Any failing character ends in MatchEndOfInput with a non-empty list, so one
		/// non-digit after the first digit rejects the string: "1a" fails, and "123" binds Digits
		/// to all three characters.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable candidates = null;
			Frame resultf = cframe;
			SegmentAtom digits = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Digits, digits));
			while(exp != Compound.nil){
				if((candidates = MatchTypedElement(exp.car, resultf, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					// A multi-frame result cannot be followed inside this loop, so the scan is
					// resumed per frame through label 30 with the current position and the same
					// start.
					if(candidates.isSingletonStream()) resultf = (Frame) candidates.getHead();
					else return candidates.flatmap(new GenericInternalFunction(this, 30, exp, iseg, env, globals));
				}
				else return MatchEndOfInput(exp, cframe, env, globals);
				// The segment is extended only after a character was accepted, so its end always
				// sits just past the last digit checked.
				digits.setEnd(exp);
			}
			return MatchEndOfInput(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Type test for each digit after the first one. Its body is the same as MatchTypedSingle,
		/// which tests the first digit.
		/// </summary>
		public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!AMHelper.isType(UpgradeSymbols.PropDigit, exp, env, globals)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchTypedSingle(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!AMHelper.isType(UpgradeSymbols.PropDigit, exp, env, globals)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		/// <summary>
		/// Succeeds only once the whole character list has been consumed.
		/// </summary>
		public Flowable MatchEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Accepts only a form that the functor check reports for AmpString and that has no
		/// arguments after the head.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpString)) != null)  return MatchFunctorTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// The first argument may be any of six no-argument functor forms. AmpByte is tried now,
		/// and the promise with label 29 lazily chains AmpInteger, AmpLong, AmpSingle, AmpDouble
		/// and AmpCurrency through labels 28 to 25, each interleaved with the next. Every attempt
		/// is handed originalFrame, the same starting frame.
		/// </summary>
		public Flowable MatchPrefix(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame originalFrame = cframe;
			Flowable first = null;
			first = MatchGuardF(exp, cframe, env, globals);
			return first.interleave(new GenericPromise(this, 29, exp, originalFrame, env, globals));
		}
		
		
		/// <summary>
		/// These delegates only give each promise label a method to call. Label 25 ends the chain
		/// without creating a further promise.
		/// </summary>
		public Flowable MatchPrefixDelegate(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchGuardA(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchRepeatDelegate(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchGuardB(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchOptionalDelegate(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchGuardC(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchConsDelegate(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchGuardD(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchQuoteDelegate(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchGuardE(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Every guard in this group has the same shape. The functor check must return non-null for
		/// the guard's own symbol, and the matching End method then requires the form's argument
		/// list to be empty, returning the frame unchanged.
		/// </summary>
		public Flowable MatchGuardA(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null)  return MatchGuardAEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardAEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardB(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble)) != null)  return MatchGuardBEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardBEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardC(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle)) != null)  return MatchGuardCEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardCEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardD(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)  return MatchGuardDEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardDEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardE(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)  return MatchGuardEEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardEEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchGuardF(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)  return MatchGuardFEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		    
		public Flowable MatchGuardFEnd(Compound exp, Frame cframe, Environment env, Globals globals){
		    if(exp == Compound.nil) return cframe;
		    else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 3, run in the closure environment extended with a match frame. Digits,
		/// appended with the empty list, is passed to String and the result to StringToNumber. When
		/// IsNegative is not FALSE, that number is passed with IntegerMinusOne to the function
		/// bound to Star; for example, "-12" gives Star(IntegerMinusOne, StringToNumber of "12").
		/// Only the head of the IsNegative lookup is compared, by reference, with Globals.FALSE.
		/// </summary>
		public Flowable MatchResultFromEnv(Environment env, Globals globals){
			if(env.lookupVariable(UpgradeSymbols.IsNegative).getHead() == Globals.FALSE) return env.lookupVariable(UpgradeSymbols.StringToNumber).apply(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.Digits).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			return env.lookupVariable(UpgradeSymbols.Star).apply(VbNameTable.IntegerMinusOne.crossCons(env.lookupVariable(UpgradeSymbols.StringToNumber).apply(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.Digits).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Pattern of closure 2: the first argument is a no-argument AmpByte, AmpShort or
		/// AmpInteger form, and it is followed by any arguments of which the last must satisfy
		/// IsNumber. Label 23 carries the remaining list into MatchBodyRun for every frame the
		/// first argument yields.
		/// </summary>
		public Flowable MatchBodyStart(Compound exp, Environment env, Globals globals){
			Frame userFrame = PairFrame.nil;
			if(exp != Compound.nil) return MatchBodyItem(exp.car, userFrame, env, globals).flatmap(new GenericInternalFunction(this, 23, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchBodyRun(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchBodySegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds TypeSrcOpt to the arguments before the last one. The loop walks forward and grows
		/// the segment; MatchBodyTail succeeds only when exactly one element remains, so the first
		/// hit has TypeSrcOpt covering everything before the last argument and Num bound to that
		/// argument. For rest (a b 5) the segment becomes (a b) and Num is 5, provided IsNumber
		/// accepts 5. Label 22 resumes one position further from resultframe, the frame without
		/// TypeSrcOpt; past the last element MatchBodyTail gets an empty list and yields nothing.
		/// An empty rest list yields no match.
		/// </summary>
		public Flowable MatchBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame resultframe = cframe;
			Flowable candidates = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeSrcOpt, segment));
			while(exp != Compound.nil){
				if((candidates = MatchBodyTail(exp, cframe, env, globals)) != KStream.theEmptyStream) return candidates.interleave(new GenericPromise(this, 22, exp, iseg, resultframe, env, globals));
				else {
					exp = exp.cdr;
				}
				segment.setEnd(exp);
			}
			return MatchBodyTail(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Num is bound before the numeric check so that MatchBodyJoin can look it up in the
		/// environment extended with the new frame.
		/// </summary>
		public Flowable MatchBodyTail(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil && exp.cdr == Compound.nil) return MatchBodyResult(MatchBodyBind(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Filters a candidate frame by the IsNumber test. A single-value result passes the frame
		/// through unless the value is Globals.FALSE. A multi-value result is expanded through
		/// label 21, which yields the frame once for each non-FALSE value.
		/// </summary>
		public Flowable MatchBodyResult(Flowable matchresult, Environment env, Globals globals){
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable test = null;
			test = MatchBodyJoin(env.adjoin((Frame) matchresult), globals);
			if(test == KStream.theEmptyStream) test = KStream.theEmptyStream;
			else
			{
				// A singleton stream is compared directly with Globals.FALSE because a single
				// value serves as its own stream. The first else pairs with the inner if and the
				// second else with the outer one.
				if(test.isSingletonStream()) if(test != Globals.FALSE) return matchresult;
				else test = KStream.theEmptyStream;
				else
				{
					test = test.flatmap(new GenericInternalFunction(this, 21, matchresult));
				}
			}
			return test;
		}
		
		
		/// <summary>
		/// Calls the function bound to IsNumber with a one-element list holding Num.
		/// </summary>
		public Flowable MatchBodyJoin(Environment env, Globals globals){
			return env.lookupVariable(UpgradeSymbols.IsNumber).apply(env.lookupVariable(UpgradeSymbols.Num).crossCons(Compound.nil), null, globals);
		}
		
		
		public Flowable MatchBodyBind(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Num, exp));
			return cframe;
		}
		
		
		/// <summary>
		/// AmpByte is tried first. Label 20 then lazily tries AmpShort and label 19 tries
		/// AmpInteger, each starting from originalFrame.
		/// </summary>
		public Flowable MatchBodyItem(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame originalFrame = cframe;
			Flowable first = null;
			first = MatchBodyGuardC(exp, cframe, env, globals);
			return first.interleave(new GenericPromise(this, 20, exp, originalFrame, env, globals));
		}
		
		
		public Flowable MatchBodyItemDelegate(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchBodyGuardA(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchBodyItemPrefix(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchBodyGuardB(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchBodyGuardA(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)  return MatchBodyGuardAEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchBodyGuardAEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchBodyGuardB(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpShort)) != null)  return MatchBodyGuardBEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchBodyGuardBEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchBodyGuardC(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)  return MatchBodyGuardCEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchBodyGuardCEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Body of closure 2: it yields the value bound to Num, which is the last argument once
		/// that argument has passed IsNumber.
		/// </summary>
		public Flowable MatchHeadLookup(Environment env, Globals globals){
			return env.lookupVariable(UpgradeSymbols.Num);
		}
		
		
		/// <summary>
		/// Pattern of closure 1: the first argument is a no-argument AmpLong, AmpInteger or AmpByte
		/// form, followed by exactly one AmpHexValue form. Each frame from the first argument is
		/// filtered through label 12 on the GenerateCsharp value. Only frames that pass are fed
		/// through label 17 to match the second argument.
		/// </summary>
		public Flowable MatchNamedBlock(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil) return MatchNamedRestItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, env, globals)).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Requires the hex form to be the final argument.
		/// </summary>
		public Flowable MatchNamedItem(Compound exp, Frame cframe, Environment env, Globals globals){
			if((exp != Compound.nil && exp.cdr == Compound.nil)) return MatchNamedItemBody(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Label 16 adds a Value binding, holding the whole hex form, to every frame the guard
		/// produces, so the body can pass the original form on.
		/// </summary>
		public Flowable MatchNamedItemBody(Sexp exp, Frame cframe, Environment env, Globals globals){
			Flowable matchresult = null;
			matchresult = MatchNamedGuard(exp, cframe, env, globals);
			return matchresult.flatmap(new GenericInternalFunction(this, 16, exp, env, globals));
		}
		
		
		public Flowable MatchNamedBind(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value, exp));
			return cframe;
		}
		
		
		public Flowable MatchNamedGuard(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpHexValue)) != null)  return MatchNamedGuardEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// The hex form must carry exactly one argument, and that argument must be a string.
		/// </summary>
		public Flowable MatchNamedGuardEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if((exp != Compound.nil && exp.cdr == Compound.nil)) return MatchNamedString(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchNamedString(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is StringAtom)  return MatchNamedSegmentStart(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchNamedSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchNamedSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds Zeros to the run of leading CharZero characters, consumed greedily. The first
		/// other character hands the rest, together with the Zeros binding in cframe, to
		/// MatchNamedTail. For "00A1", Zeros is "00" and scanning continues at "A1". An all-zero
		/// string leaves Zeros covering everything and the later segments empty.
		/// </summary>
		public Flowable MatchNamedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable candidates = null;
			Frame resultf = cframe;
			SegmentAtom zeros = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Zeros, zeros));
			while(exp != Compound.nil){
				if((candidates = MatchNamedLiteral(exp.car, resultf, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if(candidates.isSingletonStream()) resultf = (Frame) candidates.getHead();
					else return candidates.flatmap(new GenericInternalFunction(this, 15, exp, iseg, env, globals));
				}
				else return MatchNamedTail(exp, cframe, env, globals);
				zeros.setEnd(exp);
			}
			return MatchNamedTail(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchNamedLiteral(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharZero)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchNamedTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchNamedTailRun(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Splits what follows the zeros into SignificativeDigits and a trailing Shorttag run of
		/// CharLowerS characters. MatchNamedRest succeeds at a position only when everything from
		/// there on is 's', so the first answer gives the shortest SignificativeDigits. Label 14
		/// then resumes one position further from resultf, which lacks this binding, and yields
		/// each longer split down to an empty Shorttag. For example, "A1s" yields ("A1", "s") and
		/// then ("A1s", empty).
		/// </summary>
		public Flowable MatchNamedTailRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame resultf = cframe;
			Flowable candidates = null;
			SegmentAtom significativeDigits = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SignificativeDigits, significativeDigits));
			while(exp != Compound.nil){
				if((candidates = MatchNamedRest(exp, cframe, env, globals)) != KStream.theEmptyStream) return candidates.interleave(new GenericPromise(this, 14, exp, iseg, resultf, env, globals));
				else {
					exp = exp.cdr;
				}
				significativeDigits.setEnd(exp);
			}
			return MatchNamedRest(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchNamedRest(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchNamedRestRun(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Uses the same greedy scan as the Zeros run, but the run must reach the end. A character
		/// other than CharLowerS leaves a non-empty list for MatchNamedRestEnd, which rejects it.
		/// </summary>
		public Flowable MatchNamedRestRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable candidates = null;
			Frame resultf = cframe;
			SegmentAtom shorttag = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Shorttag, shorttag));
			while(exp != Compound.nil){
				if((candidates = MatchNamedRestLiteral(exp.car, resultf, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if(candidates.isSingletonStream()) resultf = (Frame) candidates.getHead();
					else return candidates.flatmap(new GenericInternalFunction(this, 13, exp, iseg, env, globals));
				}
				else return MatchNamedRestEnd(exp, cframe, env, globals);
				shorttag.setEnd(exp);
			}
			return MatchNamedRestEnd(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchNamedRestLiteral(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharLowerS)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchNamedRestEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		    
		/// <summary>
		/// Label 12 reads this as a filter: the frame survives only when GenerateCsharp, looked up
		/// with the frame's bindings added, is not Globals.FALSE.
		/// </summary>
		public Flowable MatchNamedRestLookup(Environment env, Globals globals){
		    return env.lookupVariable(UpgradeSymbols.GenerateCsharp);
		}

		public Flowable MatchNamedRestItem(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchNamedRestPromise(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// AmpLong is tried first. Labels 10 and 9 lazily add AmpInteger and AmpByte.
		/// </summary>
		public Flowable MatchNamedRestPromise(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame originalFrame = cframe;
			Flowable first = null;
			first = MatchNamedRestC(exp, cframe, env, globals);
			return first.interleave(new GenericPromise(this, 10, exp, originalFrame, env, globals));
		}
		
		
		public Flowable MatchNamedRestDelegate(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchNamedRestA(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchNamedRestDelegateB(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchNamedRestB(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchNamedRestA(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)  return MatchNamedRestAEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchNamedRestAEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchNamedRestB(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)  return MatchNamedRestBEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchNamedRestBEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchNamedRestC(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)  return MatchNamedRestCEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchNamedRestCEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Body of closure 1. FirstDigit is defined as the first element of SignificativeDigits and
		/// forced at once, because MatchCheckSuccess reads it back from the environment. Suppose
		/// SignificativeDigits has exactly IntegerEight elements and FirstDigit is CharEight,
		/// CharNine or CharUpperA to CharUpperF. In that case the result is KeywordFuncall applied
		/// to KeywordId of the cached (UncheckedKeyword) list and to KeywordCast of ToRes(Value)
		/// and KeywordLong(). Otherwise the result is just ToRes(Value); so "80000000" takes the
		/// first branch, while "7FFFFFFF" and "800" take the second.
		/// </summary>
		public Flowable MatchDefineResult(Environment env, Globals globals){
			env.defineVariable(UpgradeSymbols.FirstDigit, env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.SignificativeDigits).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// The ternary skips MatchCheckSuccess when the length test gives FALSE. CompoundSlot32
			// is built on first use and reused by later calls.
			if((env.lookupVariable(UpgradeSymbols.Equals).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.SignificativeDigits).crossCons(Compound.nil), null, globals).crossCons(VbNameTable.IntegerEight.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : MatchCheckSuccess(env, globals)).getHead() != Globals.FALSE) return env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(VbNameTable.CompoundSlot32 != null ? VbNameTable.CompoundSlot32 : VbNameTable.CompoundSlot32 = new Compound(VbNameTable.UncheckedKeyword, Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordLong).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons(Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Reduces the literal match on FirstDigit to Globals.TRUE or Globals.FALSE. Only whether
		/// the combined stream is empty matters, not which literal matched.
		/// </summary>
		public Flowable MatchCheckSuccess(Environment env, Globals globals){
			Sexp answer = env.lookupVariable(UpgradeSymbols.FirstDigit).getHead();
			Frame cframe = PairFrame.nil;
			if(MatchCheckRun(answer, cframe, env, globals) != KStream.theEmptyStream) return Globals.TRUE;
			return Globals.FALSE;
		}
		
		
		/// <summary>
		/// CharEight is tried now. Labels 8 down to 2 chain CharNine, CharUpperA, CharUpperB,
		/// CharUpperC, CharUpperD, CharUpperE and CharUpperF, each interleaved with the rest.
		/// </summary>
		public Flowable MatchCheckRun(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame originalframe = cframe;
			Flowable first = null;
			first = MatchCheckLiteralH(exp, cframe, env, globals);
			return first.interleave(new GenericPromise(this, 8, exp, originalframe, env, globals));
		}
		
		
		/// <summary>
		/// Each literal test in this group compares one value with equalp and returns the frame
		/// unchanged on a hit.
		/// </summary>
		public Flowable MatchCheckLiteralA(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharUpperF)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchCheckLiteralB(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharUpperE)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchCheckLiteralC(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharUpperD)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchCheckLiteralD(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharUpperC)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchCheckLiteralE(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharUpperB)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchCheckLiteralF(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharUpperA)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchCheckLiteralG(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharNine)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		public Flowable MatchCheckLiteralH(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!exp.equalp(VbNameTable.CharEight)) return KStream.theEmptyStream;
			return cframe;
		}
		
		
		/// <summary>
		/// Pattern of closure 0: exactly two arguments, the first bound to Type and the second an
		/// AmpOptParam form. Inside that form, any leading no-argument AmpByval forms are gathered
		/// into the IsByval segment, and exactly two items must follow them, bound to X and
		/// Expression. For example, arguments consisting of one AmpByval form followed by x and e
		/// give an IsByval segment covering that form, X = x and Expression = e.
		/// </summary>
		public Flowable MatchArgPair(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The match fails both when the second argument is missing and when a third one
			// follows it.
			if((exp == Compound.nil || exp.cdr != Compound.nil)) return KStream.theEmptyStream;
			return MatchArgItem(exp.car, cframe, env, globals);
		}
		
		
		public Flowable MatchArgItem(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpOptParam)) != null)  return MatchArgTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchArgTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchArgSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Uses the same greedy scan as MatchSegment. The first item that is not an AmpByval form
		/// ends the IsByval run, and MatchArgBind receives the remainder with the IsByval binding
		/// in cframe. A multi-frame guard result resumes per frame through label 0.
		/// </summary>
		public Flowable MatchArgSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable candidates = null;
			Frame resultf = cframe;
			SegmentAtom isByval = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsByval, isByval));
			while(exp != Compound.nil){
				if((candidates = MatchArgDelegate(exp.car, resultf, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if(candidates.isSingletonStream()) resultf = (Frame) candidates.getHead();
					else return candidates.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
				}
				else return MatchArgBind(exp, cframe, env, globals);
				isByval.setEnd(exp);
			}
			return MatchArgBind(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchArgDelegate(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchArgGuard(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Exactly two items must remain; fewer or more gives no match.
		/// </summary>
		public Flowable MatchArgBind(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchArgGuard(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByval)) != null)  return MatchArgGuardEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchArgGuardEnd(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Body of closure 0. CurrentCastType is saved into TmpCastType, set to Type while Result
		/// is computed, then restored. Each step is forced with forceAllSolutions before the next,
		/// which keeps the save, set, compute and restore in that order. ForceType receives Type,
		/// then the result of the GetType callable that MUtils.the_sexecuting resolves against
		/// SymbolTableStar, applied to Expression, and finally Expression itself.
		/// </summary>
		public Flowable MatchArgDefine(Environment env, Globals globals){
			env.defineVariable(UpgradeSymbols.TmpCastType, env.lookupVariable(UpgradeSymbols.CurrentCastType)).forceAllSolutions();
			env.setVariable(UpgradeSymbols.CurrentCastType, env.lookupVariable(UpgradeSymbols.Type)).forceAllSolutions();
			env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			env.setVariable(UpgradeSymbols.CurrentCastType, env.lookupVariable(UpgradeSymbols.TmpCastType)).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.Result);
		}
		
		/// <summary>
		/// Resumes a deferred step. label picks the step, and state holds the values captured when
		/// the GenericInternalFunction or GenericPromise was built, in the order they were passed.
		/// arg is the frame or value handed over by flatmap. Adding or renumbering a label means
		/// keeping each constructor's state order and this switch in step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			Flowable check = null;
			switch (label) {
				case 34:
					// Labels 34, 24, 18 and 1 run a closure body for each match frame, using this
					// closure's own env rather than one taken from state. The extended environment
					// passes through the static InternalFunction.addjoinresult slot, which each of
					// these labels overwrites just before use.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = MatchResultFromEnv(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 33:
					result = MatchSequenceRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 32:
					result = MatchSequenceTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 31:
					result = MatchSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 30:
					result = MatchSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 29:
					// Promise labels pass their four captured values unchanged to the next
					// promise, so each alternative starts from the same expression and frame.
					result = MatchQuoteDelegate((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 28, state[0], state[1], state[2], state[3]));
					break;
				case 28:
					result = MatchConsDelegate((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 27, state[0], state[1], state[2], state[3]));
					break;
				case 27:
					result = MatchOptionalDelegate((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 26, state[0], state[1], state[2], state[3]));
					break;
				case 26:
					result = MatchRepeatDelegate((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 25, state[0], state[1], state[2], state[3]));
					break;
				case 25:
					result = MatchPrefixDelegate((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 24:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = MatchHeadLookup(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 23:
					result = MatchBodyRun((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 22:
					// Resumes the body scan one element further. state[2] is the frame saved
					// before TypeSrcOpt was bound.
					result = MatchBodySegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 21:
					// Keeps the captured frame for each non-FALSE IsNumber value and drops it for
					// FALSE.
					if(arg == Globals.FALSE) return KStream.theEmptyStream;
					result = (Flowable) state[0];
					break;
				case 20:
					result = MatchBodyItemPrefix((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 19, state[0], state[1], state[2], state[3]));
					break;
				case 19:
					result = MatchBodyItemDelegate((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 18:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = MatchDefineResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 17:
					result = MatchNamedItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 16:
					result = MatchNamedBind((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 15:
					result = MatchNamedSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 14:
					result = MatchNamedTailRun(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 13:
					result = MatchNamedRestRun((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 12:
					// Filters a frame from the first argument of closure 1 by GenerateCsharp, in
					// the same way MatchBodyResult filters by IsNumber. On success the frame
					// itself, arg, is returned.
					check = MatchNamedRestLookup(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					if(check == KStream.theEmptyStream) result = KStream.theEmptyStream;
					else if(check.isSingletonStream())
					{
						if(check != Globals.FALSE) return arg;
						result = KStream.theEmptyStream;
					}
					else return check.flatmap(new GenericInternalFunction(this, 11, arg));
					break;
				case 11:
					if(arg == Globals.FALSE) return KStream.theEmptyStream;
					result = (Flowable) state[0];
					break;
				case 10:
					result = MatchNamedRestDelegateB((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 9, state[0], state[1], state[2], state[3]));
					break;
				case 9:
					result = MatchNamedRestDelegate((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 8:
					result = MatchCheckLiteralG((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 7, state[0], state[1], state[2], state[3]));
					break;
				case 7:
					result = MatchCheckLiteralF((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6, state[0], state[1], state[2], state[3]));
					break;
				case 6:
					result = MatchCheckLiteralE((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 5, state[0], state[1], state[2], state[3]));
					break;
				case 5:
					result = MatchCheckLiteralD((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 4, state[0], state[1], state[2], state[3]));
					break;
				case 4:
					result = MatchCheckLiteralC((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 3, state[0], state[1], state[2], state[3]));
					break;
				case 3:
					result = MatchCheckLiteralB((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 2, state[0], state[1], state[2], state[3]));
					break;
				case 2:
					result = MatchCheckLiteralA((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = MatchArgDefine(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					result = MatchArgSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which of the four patterns apply uses. Values 0 to 3 are handled; any other
		/// value leaves candidates and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not kept; only env goes to the base class.
		/// </summary>
		public MatchClosure2(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the pattern selected by closureid. If exp is Callxoperator, every
		/// match frame is run through the body via flatmap; otherwise only the head of the
		/// candidates is used as the frame. With no match, Callxoperator yields an empty stream, a
		/// SymbolAtom exp is returned unchanged, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable candidates = null;
			switch (closureid) {
				case 3:
					candidates = MatchSequence(args, env, globals);
					if(candidates != KStream.theEmptyStream)
						if(exp != UpgradeSymbols.Callxoperator) result = MatchResultFromEnv(env.adjoin((Frame) candidates.getHead()), globals);
						else result = candidates.flatmap(new GenericInternalFunction(this, 34, globals));
					break;
				case 2:
					candidates = MatchBodyStart(args, env, globals);
					if(candidates != KStream.theEmptyStream)
						if(exp != UpgradeSymbols.Callxoperator) result = MatchHeadLookup(env.adjoin((Frame) candidates.getHead()), globals);
						else result = candidates.flatmap(new GenericInternalFunction(this, 24, globals));
					break;
				case 1:
					candidates = MatchNamedBlock(args, env, globals);
					if(candidates != KStream.theEmptyStream)
						if(exp != UpgradeSymbols.Callxoperator) result = MatchDefineResult(env.adjoin((Frame) candidates.getHead()), globals);
						else result = candidates.flatmap(new GenericInternalFunction(this, 18, globals));
				    break;
				case 0:
					candidates = MatchArgPair(args, env, globals);
					if(candidates != KStream.theEmptyStream)
						if(exp != UpgradeSymbols.Callxoperator) result = MatchArgDefine(env.adjoin((Frame) candidates.getHead()), globals);
						else result = candidates.flatmap(new GenericInternalFunction(this, 1, globals));
					break;
			}
			if(candidates == KStream.theEmptyStream) {
				if(exp == UpgradeSymbols.Callxoperator) result = KStream.theEmptyStream;
				else if(exp is SymbolAtom) result = exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Binds the same pattern to a new environment. globals is passed as null because the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new MatchClosure2(closureid, env, null);
		}
	}
}
