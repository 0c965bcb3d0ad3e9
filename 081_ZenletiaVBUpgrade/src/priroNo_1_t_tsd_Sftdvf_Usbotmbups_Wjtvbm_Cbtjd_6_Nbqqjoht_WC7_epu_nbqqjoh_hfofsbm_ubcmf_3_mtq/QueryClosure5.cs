/*
 * Rewrites a single s-expression argument by pattern matching, with four entry procedures chosen
 * by closureid in apply. Each entry requires exactly one argument, binds it to z1228431 in a fresh
 * frame, and dispatches on the shape of that value's head. Each body tries its patterns in a fixed
 * order through chains of matcher methods. A matcher returns KStream.theEmptyStream on failure, or
 * a Flowable whose head is a Frame of bindings. The first success has its frame adjoined to the
 * environment, and the result is built by applying procedures looked up there to the bound values
 * and to one-element lists cached in VbPropertyNames.ReservedCompound fields. Second alternatives
 * and continuations over the rest of a list are deferred through GenericPromise and
 * GenericInternalFunction objects built with an integer label and a state array, and those labels
 * match the cases of call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Kablok=Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
	[System.Serializable]
	public class QueryClosure5:ClosureAtom {
		
		/// <summary>
		/// Succeeds only when args is a one-element list; () or a list of two or more gives
		/// KStream.theEmptyStream, which apply treats as an arity mismatch. The element is bound to
		/// z1228431 in a frame that starts from PairFrame.nil rather than from the closure's
		/// environment, and apply adjoins it afterwards.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, exp.car));
				return (frame);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry body for closureid 3; it only forwards, so the pattern order lives in
		/// EvaluateQueryBody.
		/// </summary>
		public Flowable EvaluateSimpleQuery(Environment env, Globals globals) {
			return EvaluateQueryBody(env, globals);
		}
		/// <summary>
		/// Reads the head of the value bound to z1228431 and tries two shapes in order. The first
		/// is (z1228417 a b) with exactly two operands, binding z1228365=a and m228414=b. The
		/// second is (m228438 (z1228417 a b) c), which also binds z1228567=c and hands over to
		/// EvaluateAssertion. Only the first frame of a successful match is adjoined.
		/// </summary>
		public Flowable EvaluateQueryBody(Environment env, Globals globals) {
			Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			if (!((match = MatchPatternPairHead(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame) match.getHead());
				// m228400 applied to two values: z1228401 applied to the list (a), and m228402
				// applied to the one-element list of BorderStyleMemberName, created once and
				// cached in ReservedCompound08.
				return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Compound(VbPropertyNames.BorderStyleMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			} else {
				if (!((match = MatchRuleHead(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
					env = env.adjoin((Frame) match.getHead());
					return EvaluateAssertion(env, globals);
				} else {
					// No shape matched: the result is the empty list, not the empty stream, so
					// apply's fallback on exp is not triggered.
					return Compound.nil;
				}
			}
		}
		/// <summary>
		/// Relies on the environment adjoined by EvaluateQueryBody's second branch, where z1228365
		/// and z1228567 are bound.
		/// </summary>
		public Flowable EvaluateAssertion(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolRegistry.m228732, EvaluateCompoundQuery(env, globals))).forceAllSolutions();
			// z1228439 applied to the same m228400 pair that EvaluateQueryBody's first branch
			// builds, and to the value of m228732.
			return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Compound(VbPropertyNames.BorderStyleMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228732).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Converts the value bound to z1228567, the c of (m228438 (z1228417 a b) c). ZeroValue or
		/// (z1228619 VbTransparentConstant) gives the NoneMemberName chain, and OneValue or
		/// (z1228619 VbBsSolidConstant) gives the Fixed3DMemberName chain. Anything else goes to a
		/// general conversion.
		/// </summary>
		public Flowable EvaluateCompoundQuery(Environment env, Globals globals) {
			Sexp head = env.lookupVariable(SymbolRegistry.z1228567).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			// Neither alternative binds a variable, so the frame taken from the match carries no
			// new bindings.
			if (!((match = MatchConjunctiveClause(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame) match.getHead());
				// A right-nested chain of m228400 applications over four m228402 results:
				// SystemNamespace, WindowsFormsNamespace, BorderStyleMemberName and
				// NoneMemberName, in that order. Each one-element list is cached in its
				// ReservedCompound field on first use.
				return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound07 ?? (VbPropertyNames.ReservedCompound07 = new Compound(VbPropertyNames.SystemNamespace, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound06 ?? (VbPropertyNames.ReservedCompound06 = new Compound(VbPropertyNames.WindowsFormsNamespace, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Compound(VbPropertyNames.BorderStyleMemberName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound05 ?? (VbPropertyNames.ReservedCompound05 = new Compound(VbPropertyNames.NoneMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			} else {
				if (!((match = TryAlternativeMatch(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
					env = env.adjoin((Frame) match.getHead());
					// Same chain as the first branch except that the last element is
					// Fixed3DMemberName, cached in ReservedCompound04.
					return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound07 ?? (VbPropertyNames.ReservedCompound07 = new Compound(VbPropertyNames.SystemNamespace, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound06 ?? (VbPropertyNames.ReservedCompound06 = new Compound(VbPropertyNames.WindowsFormsNamespace, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Compound(VbPropertyNames.BorderStyleMemberName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound04 ?? (VbPropertyNames.ReservedCompound04 = new Compound(VbPropertyNames.Fixed3DMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				} else {
					// No alternative matched, so an empty frame is adjoined. The value goes
					// through m228622 applied to z1228501(m229128(), c) and to z1228623 applied to
					// the list of BorderStyleTypeName.
					match = PairFrame.nil;
					env = env.adjoin((Frame) match.getHead());
					return env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply((VbPropertyNames.ReservedCompound03 ?? (VbPropertyNames.ReservedCompound03 = new Compound(VbPropertyNames.BorderStyleTypeName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
				}
			}
		}
		/// <summary>
		/// Two alternatives for the same expression. MatchTrueSymbol is tried now, while
		/// MatchAlternative is wrapped in a GenericPromise with label 5 so that call runs it later,
		/// and interleave merges the two streams. The state array holds exp, the starting frame,
		/// env and globals in the order call unpacks them.
		/// </summary>
		public Flowable TryAlternativeMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame savedFrame = cframe;
			Flowable _p = null;
			_p = MatchTrueSymbol(exp, cframe, env, globals);
			Flowable _r = _p;
			QueryClosure5 _c = this;
			int _lab = 5;
			object[] _intC = new object[]{exp, savedFrame, env, globals};
			return _r.interleave(new GenericPromise(_c, _lab, _intC));
		}
		/// <summary>
		/// Label-5 alternative: exp must be (z1228619 VbBsSolidConstant).
		/// </summary>
		public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFunctorArgs(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds, leaving cframe unchanged, only when exp is equalp to VbPropertyNames.OneValue.
		/// </summary>
		public Flowable MatchTrueSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(VbPropertyNames.OneValue)) {
				return KStream.theEmptyStream;
			} else  return (cframe);
		}
		/// <summary>
		/// A null from wfeFunctorCheckExpression is taken as a different functor. Otherwise the cdr
		/// of its result is the operand list passed on.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) == null)) {
				return MatchEmptyArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The operand list must be exactly one element equalp to VbBsSolidConstant; (), two
		/// operands or any other value fail. No binding is added.
		/// </summary>
		public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.VbBsSolidConstant)))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same interleaving scheme as TryAlternativeMatch, with MatchNotSymbol tried now and label
		/// 4 (MatchConjunctiveGoal) deferred.
		/// </summary>
		public Flowable MatchConjunctiveClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame savedFrame = cframe;
			Flowable _p = null;
			_p = MatchNotSymbol(exp, cframe, env, globals);
			Flowable _r = _p;
			QueryClosure5 _c = this;
			int _lab = 4;
			object[] _intC = new object[]{exp, savedFrame, env, globals};
			return _r.interleave(new GenericPromise(_c, _lab, _intC));
		}
		/// <summary>
		/// Label-4 alternative: exp must be (z1228619 VbTransparentConstant).
		/// </summary>
		public Flowable MatchConjunctiveGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFunctorBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exp is equalp to VbPropertyNames.ZeroValue; the frame is returned
		/// unchanged.
		/// </summary>
		public Flowable MatchNotSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(VbPropertyNames.ZeroValue)) {
				return KStream.theEmptyStream;
			} else  return (cframe);
		}
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) == null)) {
				return MatchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one operand, equalp to VbTransparentConstant; no binding.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.VbTransparentConstant)))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches (m228438 operands...) and hands the operand list on; this is the second shape
		/// tried by EvaluateQueryBody.
		/// </summary>
		public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) == null)) {
				return MatchRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first operand with MatchQuotedArgs, then flatmaps each resulting frame
		/// through label 3, which runs BindFirstPattern on the remaining operands with that frame
		/// as arg. Example: operands ((z1228417 x y) v) give z1228365=x and m228414=y, then
		/// z1228567=v. An empty operand list fails at once.
		/// </summary>
		public Flowable MatchRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil))) {
				Flowable _p = null;
				_p = MatchQuotedArgs(exp.car, cframe, env, globals);
				Flowable _r = _p;
				QueryClosure5 _c = this;
				int _lab = 3;
				// This state holds only the rest list, env and globals. The frame reaches call as
				// its arg parameter, unlike the promise states, which carry it in slot 1.
				object[] _intC = new object[]{exp.cdr, env, globals};
				return _r.flatmap(new GenericInternalFunction(_c, _lab, _intC));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining operand, bound to z1228567 on top of the frame from the first
		/// operand. With zero or several, the stream for this frame is empty.
		/// </summary>
		public Flowable BindFirstPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228567, exp.car));
				return (cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchQuotedArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) == null)) {
				return BindPatternPair(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Length() must be exactly 2. For (x y) it binds z1228365=x, then m228414=y; (x) or (x y
		/// z) fail.
		/// </summary>
		public Flowable BindPatternPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, exp.car));
				exp = exp.cdr;
				return (cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First shape tried by EvaluateQueryBody: (z1228417 a b).
		/// </summary>
		public Flowable MatchPatternPairHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) == null)) {
				return BindPatternPairs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-operand rule as BindPatternPair.
		/// </summary>
		public Flowable BindPatternPairs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, exp.car));
				exp = exp.cdr;
				return (cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry binder for closureid 2, with the same one-element rule as BindSingleValue.
		/// </summary>
		public Flowable BindOnePattern(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, exp.car));
				return (frame);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry body for closureid 2.
		/// </summary>
		public Flowable EvaluateSingleGoal(Environment env, Globals globals) {
			return EvaluateGoalSequence(env, globals);
		}
		/// <summary>
		/// Tries (z1228417 a (z1228619 WordWrapMemberName)) first and (m228438 (z1228417 a
		/// (z1228619 WordWrapMemberName)) c) second. Both bind z1228365=a, and the second also
		/// binds z1228567=c.
		/// </summary>
		public Flowable EvaluateGoalSequence(Environment env, Globals globals) {
			Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			if (!((match = MatchPairHead(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame) match.getHead());
				// m228400 applied to z1228401(a) and to m228402 of the WordWrapMemberName list
				// cached in ReservedCompound09.
				return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound09 ?? (VbPropertyNames.ReservedCompound09 = new Compound(VbPropertyNames.WordWrapMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			} else {
				if (!((match = MatchGoalSequenceHead(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
					env = env.adjoin((Frame) match.getHead());
					// z1228439 applied to the same pair as the first branch and to z1228401
					// applied to (c).
					return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound09 ?? (VbPropertyNames.ReservedCompound09 = new Compound(VbPropertyNames.WordWrapMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				} else {
					return Compound.nil;
				}
			}
		}
		public Flowable MatchGoalSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) == null)) {
				return EvaluateGoalList(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first operand with MatchGoalHead and flatmaps each frame through label 2,
		/// which runs BindGoalFrame over the remaining operands.
		/// </summary>
		public Flowable EvaluateGoalList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil))) {
				Flowable _p = null;
				_p = MatchGoalHead(exp.car, cframe, env, globals);
				Flowable _r = _p;
				QueryClosure5 _c = this;
				int _lab = 2;
				object[] _intC = new object[]{exp.cdr, env, globals};
				return _r.flatmap(new GenericInternalFunction(_c, _lab, _intC));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining operand, bound to z1228567.
		/// </summary>
		public Flowable BindGoalFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228567, exp.car));
				return (cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) == null)) {
				return MatchGoalPair(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first operand to z1228365, then requires exactly one more operand matching
		/// (z1228619 WordWrapMemberName). Example: (x (z1228619 WordWrapMemberName)) succeeds with
		/// z1228365=x, while (x) fails at the second test because the rest is empty.
		/// </summary>
		public Flowable MatchGoalPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				return MatchGoalTail(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchGoalTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) == null)) {
				return MatchGoalEnd(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A single operand equalp to WordWrapMemberName; no binding.
		/// </summary>
		public Flowable MatchGoalEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.WordWrapMemberName)))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First shape of EvaluateGoalSequence; MatchPairPattern, MatchPairTail and MatchPairEnd
		/// repeat the MatchGoalPair chain.
		/// </summary>
		public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) == null)) {
				return MatchPairPattern(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				return MatchPairTail(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) == null)) {
				return MatchPairEnd(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.WordWrapMemberName)))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry binder for closureid 1.
		/// </summary>
		public Flowable BindSingleFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, exp.car));
				return (frame);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry body for closureid 1.
		/// </summary>
		public Flowable EvaluateDisjunction(Environment env, Globals globals) {
			return EvaluateDisjunctionBody(env, globals);
		}
		/// <summary>
		/// Shapes: (z1228417 a b) with exactly two operands, then (m228438 (z1228417 a b) c). The
		/// results mirror EvaluateQueryBody but use ScrollBarsMemberName, cached in
		/// ReservedCompound10.
		/// </summary>
		public Flowable EvaluateDisjunctionBody(Environment env, Globals globals) {
			Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			if (!((match = MatchDisjunctionHead(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound10 ?? (VbPropertyNames.ReservedCompound10 = new Compound(VbPropertyNames.ScrollBarsMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			} else {
				if (!((match = MatchDisjunctionTerm(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
					env = env.adjoin((Frame) match.getHead());
					// The second shape wraps c with z1229627 rather than z1228401 before passing
					// it to z1228439 beside the pair.
					return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound10 ?? (VbPropertyNames.ReservedCompound10 = new Compound(VbPropertyNames.ScrollBarsMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229627).apply(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				} else {
					return Compound.nil;
				}
			}
		}
		public Flowable MatchDisjunctionTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) == null)) {
				return MatchDisjunctionArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 1 continues with BindDisjunctionVariable on the remaining operands for each frame
		/// from MatchDisjunctionGoal.
		/// </summary>
		public Flowable MatchDisjunctionArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil))) {
				Flowable _p = null;
				_p = MatchDisjunctionGoal(exp.car, cframe, env, globals);
				Flowable _r = _p;
				QueryClosure5 _c = this;
				int _lab = 1;
				object[] _intC = new object[]{exp.cdr, env, globals};
				return _r.flatmap(new GenericInternalFunction(_c, _lab, _intC));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindDisjunctionVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228567, exp.car));
				return (cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDisjunctionGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) == null)) {
				return MatchDisjunctionPair(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands, bound in order to z1228365 and m228414.
		/// </summary>
		public Flowable MatchDisjunctionPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, exp.car));
				exp = exp.cdr;
				return (cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDisjunctionHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) == null)) {
				return BindDisjunctionPair(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindDisjunctionPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, exp.car));
				exp = exp.cdr;
				return (cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry binder for closureid 0.
		/// </summary>
		public Flowable BindNegatedFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, exp.car));
				return (frame);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry body for closureid 0.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals) {
			return EvaluateNegationBody(env, globals);
		}
		/// <summary>
		/// Shapes: (z1228417 a (z1228619 PasswordCharMemberName)), then the same wrapped as
		/// (m228438 ... c). The first yields the pair m228400(z1228401(a),
		/// m228402(PasswordCharMemberName)), and the second combines that pair with a converted c.
		/// </summary>
		public Flowable EvaluateNegationBody(Environment env, Globals globals) {
			Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			if (!((match = MatchNegationHead(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound14 ?? (VbPropertyNames.ReservedCompound14 = new Compound(VbPropertyNames.PasswordCharMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			} else {
				if (!((match = MatchNegationGoal(head, emptyFrame, env, globals)) == KStream.theEmptyStream)) {
					env = env.adjoin((Frame) match.getHead());
					// A value counts as true when its head is anything other than Globals.FALSE.
					// m228516 applied to (c) decides between the three-way conversion and the
					// default one in the else branch.
					if (env.lookupVariable(SymbolRegistry.m228516).apply(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
						Flowable emitter = env.lookupVariable(SymbolRegistry.z1228439);
						Flowable prefix = env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound14 ?? (VbPropertyNames.ReservedCompound14 = new Compound(VbPropertyNames.PasswordCharMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
						Flowable conversion;
						// m229132 and m228460 are read as variables and tested by their head, not
						// applied. The first non-FALSE one picks the conversion; if both are
						// FALSE, the nested route is taken.
						if (env.lookupVariable(SymbolRegistry.m229132).getHead() != Globals.FALSE) {
							// z1228501 applied to z1229603() and c, the same conversion the falsy
							// branch below uses.
							conversion = env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229603).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil)), null, globals);
						} else if (env.lookupVariable(SymbolRegistry.m228460).getHead() != Globals.FALSE) {
							// m228476 applied to the cached ChrWFunctionName list and to
							// z1228401(c).
							conversion = env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound11 ?? (VbPropertyNames.ReservedCompound11 = new Compound(VbPropertyNames.ChrWFunctionName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
						} else {
							// Two nested m228476 applications: the inner one with CStrFunctionName
							// over z1228401(c), and the outer one with CCharFunctionName over that
							// result.
							conversion = env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound13 ?? (VbPropertyNames.ReservedCompound13 = new Compound(VbPropertyNames.CCharFunctionName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound12 ?? (VbPropertyNames.ReservedCompound12 = new Compound(VbPropertyNames.CStrFunctionName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
						}
						// Operand order: the pair first, then the chosen conversion.
						return emitter.apply(prefix.crossCons(conversion.crossCons(Compound.nil)), null, globals);
					} else {
						// Falsy m228516 result: the same form as the m229132 case.
						return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound14 ?? (VbPropertyNames.ReservedCompound14 = new Compound(VbPropertyNames.PasswordCharMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229603).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					}
				} else {
					return Compound.nil;
				}
			}
		}
		/// <summary>
		/// Second shape of EvaluateNegationBody; the rest of the operand list is handled through
		/// label 0.
		/// </summary>
		public Flowable MatchNegationGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) == null)) {
				return MatchNegationArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 0 runs BindNegationVariable on the remaining operands for every frame
		/// MatchNegationTerm yields.
		/// </summary>
		public Flowable MatchNegationArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil))) {
				Flowable _p = null;
				_p = MatchNegationTerm(exp.car, cframe, env, globals);
				Flowable _r = _p;
				QueryClosure5 _c = this;
				int _lab = 0;
				object[] _intC = new object[]{exp.cdr, env, globals};
				return _r.flatmap(new GenericInternalFunction(_c, _lab, _intC));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindNegationVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228567, exp.car));
				return (cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNegationTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) == null)) {
				return MatchNegationPair(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first operand to z1228365 and requires one more operand matching (z1228619
		/// PasswordCharMemberName).
		/// </summary>
		public Flowable MatchNegationPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				return MatchNegationPattern(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNegationPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) == null)) {
				return CheckNegationSymbol(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckNegationSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.PasswordCharMemberName)))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNegationHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) == null)) {
				return MatchNegationHeadPair(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same chain as MatchNegationPair, used for the first shape.
		/// </summary>
		public Flowable MatchNegationHeadPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				return MatchNegationTailPattern(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNegationTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) == null)) {
				return CheckNegationTail(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckNegationTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.PasswordCharMemberName)))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes deferred work by label. Labels 5 and 4 are promise alternatives whose state is
		/// exp, frame, env, globals. Labels 3 to 0 are flatmap continuations whose state is the
		/// rest list, env and globals, and whose arg is the frame produced for the first operand.
		/// An unlisted label leaves _result null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable _result = null;
			switch (label){
				case 5: {
					_result = MatchAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
				case 4: {
					_result = MatchConjunctiveGoal((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
				case 3: {
					_result = BindFirstPattern((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				case 2: {
					_result = BindGoalFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				case 1: {
					_result = BindDisjunctionVariable((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				case 0: {
					_result = BindNegationVariable((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			}
			return (_result);
		}
		/// <summary>
		/// Selects the entry in apply; getcopy passes it on, so a copy runs the same body.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored. base(env) supplies this.env, which apply extends on
		/// each call.
		/// </summary>
		public QueryClosure5(int cid, Environment env, Globals globals)
		:
			base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Chooses the entry by closureid, binds args through that entry's binder, and evaluates
		/// the body in this.env adjoined with the resulting frame. Only binder failure, meaning
		/// args is not a one-element list, reaches the fallback below; a body returning
		/// Compound.nil does not. An id outside 0 to 3 leaves _precopy null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable _result = null;
			Flowable _precopy = null;
			switch ((this).closureid){
				case 3: {
					_precopy = BindSingleValue(args, this.env, globals);
					if(!(_precopy == KStream.theEmptyStream))	{
						_result = EvaluateSimpleQuery(this.env.adjoin((Frame)_precopy.getHead()), globals);
					}
				}
				break;
				case 2: {
					_precopy = BindOnePattern(args, this.env, globals);
					if(!(_precopy == KStream.theEmptyStream))	{
						_result = EvaluateSingleGoal(this.env.adjoin((Frame)_precopy.getHead()), globals);
					}
				}
				break;
				case 1: {
					_precopy = BindSingleFrame(args, this.env, globals);
					if(!(_precopy == KStream.theEmptyStream))	{
						_result = EvaluateDisjunction(this.env.adjoin((Frame)_precopy.getHead()), globals);
					}
				}
				break;
				case 0: {
					_precopy = BindNegatedFrame(args, this.env, globals);
					if(!(_precopy == KStream.theEmptyStream))	{
						_result = EvaluateNegation(this.env.adjoin((Frame)_precopy.getHead()), globals);
					}
				}
				break;
			}
			// Fallback on exp: the symbol z1228387 yields the empty stream, any other SymbolAtom
			// is returned as the result, and anything else raises OutOfTheLanguageException.
			// Example: args (x y) with exp a SymbolAtom other than z1228387 returns exp.
			if((_precopy == KStream.theEmptyStream))	{
				if((exp == SymbolRegistry.z1228387))	{
					_result = KStream.theEmptyStream;
				} else {
					if((exp is SymbolAtom))	{
						_result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _result;
		}
		/// <summary>
		/// A copy bound to env with the same closureid; null is passed for globals since the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new QueryClosure5(this.closureid, env, null);
		}
	}
}
