/*
 * Implements five argument-matching procedures in one closure class, with closureid choosing which
 * one apply runs. Each procedure first binds the call's arguments by position and shape into a
 * fresh frame. Only when that match succeeds does it evaluate a body in the captured environment
 * extended by the frame. Bodies look up symbols in that environment and apply whatever those
 * symbols hold, so most behaviour comes from bindings defined elsewhere. Steps that yield streams
 * continue through flatmap with GenericInternalFunction, which calls back into call with a label
 * and saved state, and bodies create nested instances (ids 1 and 4) that see the outer bindings.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using St = Zenletia.Kablok.Runtime.evaluator.streams;
using Ar = Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq {

	[Serializable]
	public class SpecialFormClosure2: ClosureAtom {
		/// <summary>
		/// Pattern for closureid 3: accepts exactly four arguments and binds them in order to
		/// z1242017, m242018, m242158 and z1242355; any other length gives the empty stream. The
		/// returned frame is itself the stream whose head apply adjoins.
		/// </summary>
		public St::Flowable BindFourOperands(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 4) {
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242017, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242018, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242158, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242355, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 3. z1242541 and m242026 (FALSE) must be defined before
		/// InitializeLoopState runs, because its no-match branch reads z1242541 and AdvanceLoop,
		/// reached from it, reads m242026.
		/// </summary>
		public St::Flowable EvaluateLoop(Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolTable2.z1242541, env.lookupVariable(SymbolTable2.z1241895).apply((Compound) env.lookupVariable(SymbolTable2.m242018).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.m242026, Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.m242522, InitializeLoopState(env, globals))).forceAllSolutions();
			// m242018 is overwritten with m242564 applied to its current value, and every later
			// read in this method sees the new value.
			env.setVariable(SymbolTable2.m242018, env.lookupVariable(SymbolTable2.m242564).apply((Compound) env.lookupVariable(SymbolTable2.m242018).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.z1242565, env.lookupVariable(SymbolTable2.m242564).apply((Compound) env.lookupVariable(SymbolTable2.m242510).apply((Compound) env.lookupVariable(SymbolTable2.m242018).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242522).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242017).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242493).apply((Compound) env.lookupVariable(SymbolTable2.m242158).crossCons(Compound.nil), null, globals).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242026).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242355).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// loopTest inverts the test: it is TRUE when z1241831 applied to (z1242565, m242018)
			// yields FALSE. The next line therefore runs ContinueLoop only in that case and
			// otherwise just forces TRUE; whatever ContinueLoop returns is forced and dropped.
			St::Flowable loopTest = (object) env.lookupVariable(SymbolTable2.z1241831).apply((Compound) env.lookupVariable(SymbolTable2.z1242565).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242018).crossCons(Compound.nil)), null, globals).getHead() != ((object) Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			((object) loopTest.getHead() == ((object) Globals.FALSE) ? Globals.TRUE : ContinueLoop(env, globals)).forceAllSolutions();
			// The result is the z1242565 defined above, whichever branch ran.
			return env.lookupVariable(SymbolTable2.z1242565);
		}
		/// <summary>
		/// Runs only when the test in EvaluateLoop yields FALSE. It replaces m242018 with z1242567
		/// applied to it. It then applies the entry the_sexecuting finds for m242568 in m242002 to
		/// two values: a name built by m241816 from z1241847, DotText and z1242017, and the new
		/// m242018.
		/// </summary>
		public St::Flowable ContinueLoop(Environment env, Globals globals) {
			env.setVariable(SymbolTable2.m242018, env.lookupVariable(SymbolTable2.z1242567).apply((Compound) env.lookupVariable(SymbolTable2.m242018).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolTable2.m242568, env.lookupVariable(SymbolTable2.m242002)).apply((Compound) env.lookupVariable(SymbolTable2.m241816).apply((Compound) env.lookupVariable(SymbolTable2.z1241847).crossCons((Flowable) UpgradeConstants.DotText.crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242017).crossCons(Compound.nil))).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242018).crossCons(Compound.nil)), null, globals), null, globals);
		}
		/// <summary>
		/// Applies z1242011 to (z1242017, m242018) and tries MatchFunctorPattern on the first
		/// solution only. A match adjoins the match frame, so CheckLoopCondition can read z1242545,
		/// z1242551 and m242552. Otherwise an empty frame is adjoined and z1242475 is applied to
		/// z1242541 and an empty list, the same value AdvanceLoop returns.
		/// </summary>
		public St::Flowable InitializeLoopState(Environment env, Globals globals) {
			Sexp mr2 = env.lookupVariable(SymbolTable2.z1242011).apply((Compound) env.lookupVariable(SymbolTable2.z1242017).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242018).crossCons(Compound.nil)), null, globals).getHead();
			Flowable mrval3 = null;
			Frame cframe = PairFrame.nil;
			if((object) (mrval3 = (MatchFunctorPattern(mr2, cframe, env, globals))) != ((object) St::KStream.theEmptyStream)) {
				env = env.adjoin((Frame) mrval3.getHead());
				return CheckLoopCondition(env, globals);
			} else {
				mrval3 = PairFrame.nil;
				env = env.adjoin((Frame) mrval3.getHead());
				return env.lookupVariable(SymbolTable2.z1242475).apply((Compound) env.lookupVariable(SymbolTable2.z1242541).crossCons((Flowable) Compound.nil.crossCons(Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// Defines m242556 first, because both branches read it: AdvanceLoop directly and ExitLoop
		/// through the closure it creates. The test is non-FALSE only if z1242563 accepts z1242551
		/// and z1241831 holds between z1241895 of z1242551 and m242482 of z1242541 with OneAtom or
		/// ZeroAtom, picked by whether m242552 is non-FALSE. A FALSE test goes to AdvanceLoop,
		/// anything else to ExitLoop.
		/// </summary>
		public St::Flowable CheckLoopCondition(Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolTable2.m242556, MUtils.the_sexecuting(SymbolTable2.z1242177, env.lookupVariable(SymbolTable2.m242002)).apply((Compound) env.lookupVariable(SymbolTable2.z1242545).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return (object) ((object) env.lookupVariable(SymbolTable2.z1242563).apply((Compound) env.lookupVariable(SymbolTable2.z1242551).crossCons(Compound.nil), null, globals).getHead() != ((object) Globals.FALSE) ? env.lookupVariable(SymbolTable2.z1241831).apply((Compound) env.lookupVariable(SymbolTable2.z1241895).apply((Compound) env.lookupVariable(SymbolTable2.z1242551).crossCons(Compound.nil), null, globals).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242482).apply((Compound) env.lookupVariable(SymbolTable2.z1242541).crossCons((Flowable) (((object) env.lookupVariable(SymbolTable2.m242552).getHead()) != ((object) Globals.FALSE) ? UpgradeConstants.OneAtom : UpgradeConstants.ZeroAtom).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals) : Globals.FALSE).getHead() == ((object) Globals.FALSE) ? AdvanceLoop(env, globals) : ExitLoop(env, globals);
		}
		/// <summary>
		/// Copies m242552 into m242026, then applies m241792 to a new id 4 closure over this
		/// environment and to z1242551. Because that closure captures env, its CollectSymbolList
		/// can read the m242556 defined in CheckLoopCondition.
		/// </summary>
		public St::Flowable ExitLoop(Environment env, Globals globals) {
			env.setVariable(SymbolTable2.m242026, env.lookupVariable(SymbolTable2.m242552)).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m241792).apply(new SpecialFormClosure2(4, env, globals).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242551).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for closureid 4: the condition holds only when the list is non-empty and its
		/// tail is nil. So exactly one argument is bound to m242524, and an empty list or two or
		/// more arguments give the empty stream.
		/// </summary>
		public St::Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!((object) exp == ((object) Compound.nil) || !((object) exp.cdr == ((object) Compound.nil)))) {
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242524, (Flowable) exp.car));
				return cframe;
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies m241816 to m242556, DotText and the entry the_sexecuting finds under m242154 in
		/// m242524.
		/// </summary>
		public St::Flowable CollectSymbolList(Environment env, Globals globals) {
			return env.lookupVariable(SymbolTable2.m241816).apply((Compound) env.lookupVariable(SymbolTable2.m242556).crossCons((Flowable) UpgradeConstants.DotText.crossCons((Flowable) MUtils.the_sexecuting(SymbolTable2.m242154, env.lookupVariable(SymbolTable2.m242524)).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Calls m242182 with ImplementingArgCountMessage, a name built by m241816 from m241870,
		/// z1241847 and z1242017 joined with DotText, and the values m242018, m242556, z1242551 and
		/// m242026; that result is forced and dropped.
		/// </summary>
		public St::Flowable AdvanceLoop(Environment env, Globals globals) {
			env.lookupVariable(SymbolTable2.m242182).apply((Compound) UpgradeConstants.ImplementingArgCountMessage.crossCons((Flowable) env.lookupVariable(SymbolTable2.m241816).apply((Compound) env.lookupVariable(SymbolTable2.m241870).crossCons((Flowable) UpgradeConstants.DotText.crossCons((Flowable) env.lookupVariable(SymbolTable2.z1241847).crossCons((Flowable) UpgradeConstants.DotText.crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242017).crossCons(Compound.nil))))), null, globals).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242018).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242556).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242551).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242026).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.z1242475).apply((Compound) env.lookupVariable(SymbolTable2.z1242541).crossCons((Flowable) Compound.nil.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Succeeds only when WfeHelper.wfeFunctorCheckExpression returns non-null for exp with
		/// functor m242060. The operands after the functor then go to MatchOperandList, while a
		/// null return gives the empty stream.
		/// </summary>
		public St::Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((object) (exp = Ar::matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242060)) != null) {
				return MatchOperandList(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first operand to z1242545 and keeps that frame only if FilterMatchResult
		/// passes it. The remaining operands then go through label 3 to MatchTwoOperands, so a
		/// match needs exactly three operands; an empty operand list fails.
		/// </summary>
		public St::Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(((object) exp != ((object) Compound.nil))) {
				return FilterMatchResult(BindOperandFrame(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] {exp.cdr, env, globals}));
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds exactly two remaining operands to z1242551 and m242552; any other count fails.
		/// </summary>
		public St::Flowable MatchTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242551, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242552, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs TestNotPredicate with the candidate frame adjoined. An empty stream stays empty, a
		/// single FALSE rejects the frame, and a single non-FALSE value keeps matchresult
		/// unchanged. A longer stream is flatmapped through label 2, which yields matchresult once
		/// per non-FALSE element.
		/// </summary>
		public St::Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if((object) matchresult == ((object) St::KStream.theEmptyStream)) {
				return St::KStream.theEmptyStream;
			}
			St::Flowable testresult = TestNotPredicate(env.adjoin((Frame) matchresult), globals);
			if((object) testresult == ((object) St::KStream.theEmptyStream)) {
				return St::KStream.theEmptyStream;
			} else if(testresult.isSingletonStream()) {
				return (object) testresult == ((object) Globals.FALSE) ? St::KStream.theEmptyStream : matchresult;
			} else {
				return testresult.flatmap(new GenericInternalFunction(this, 2, new Object[] {matchresult}));
			}
		}
		/// <summary>
		/// Negates the m242546 test on z1242545: it returns FALSE when m242546 yields a non-FALSE
		/// head and TRUE otherwise, so the first operand matches only when m242546 says FALSE.
		/// </summary>
		public St::Flowable TestNotPredicate(Environment env, Globals globals) {
			return ((object) env.lookupVariable(SymbolTable2.m242546).apply((Compound) env.lookupVariable(SymbolTable2.z1242545).crossCons((Flowable) Compound.nil), null, globals).getHead()) != ((object) Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
		}
		/// <summary>
		/// Extends the given cframe rather than a fresh frame, so bindings already in cframe are
		/// kept.
		/// </summary>
		public St::Flowable BindOperandFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1242545, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Pattern for closureid 2: the first argument must be a SegmentAtom holding at least one
		/// item. The remaining arguments go through label 0 to MatchFiveOperands, so a match takes
		/// six arguments in all.
		/// </summary>
		public St::Flowable MatchSegmentOperands(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!((object) exp == ((object) Compound.nil))) {
				return MatchSegmentAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals}));
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first three operands to m242522, z1242017 and m242158, requires the fourth to
		/// be equalp to TRUE, and binds the fifth to z1242355. For example (r a b TRUE d) matches,
		/// while (r a b FALSE d) or a list of four gives the empty stream.
		/// </summary>
		public St::Flowable MatchFiveOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 5) {
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242522, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242017, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242158, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				if(!exp.car.equalp(Globals.TRUE)) {
					return St::KStream.theEmptyStream;
				} else {
					exp = (Compound) exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolTable2.z1242355, (Flowable) exp.car));
					exp = (Compound) exp.cdr;
					return cframe;
				}
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A first argument that is not a SegmentAtom fails the match.
		/// </summary>
		public St::Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((object) exp is SegmentAtom) {
				return MatchSegmentItems(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the segment's first item to m242530 and hands the rest on; an empty segment fails.
		/// </summary>
		public St::Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((object) exp == ((object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242530, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			} else {
				return St::KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining segment items in a new SegmentAtom bound to z1242025, even when no
		/// items remain.
		/// </summary>
		public St::Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolTable2.z1242025, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Applies m241810 to m242530 and the result of m242510 on (z1242025, m242522, z1242017,
		/// m242158, FALSE, z1242355). That list has the layout MatchSixOperands expects, with FALSE
		/// where MatchFiveOperands required TRUE.
		/// </summary>
		public St::Flowable BuildSegmentResult(Environment env, Globals globals) {
			return env.lookupVariable(SymbolTable2.m241810).apply((Compound) env.lookupVariable(SymbolTable2.m242530).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242510).apply((Compound) env.lookupVariable(SymbolTable2.z1242025).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242522).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242017).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242158).crossCons((Flowable) Globals.FALSE.crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242355).crossCons(Compound.nil)))))), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for closureid 0: exactly six arguments. The first four are bound in order to
		/// z1242025, m242522, z1242017 and m242158, the fifth must be equalp to FALSE, and the
		/// sixth is bound to z1242355.
		/// </summary>
		public St::Flowable MatchSixOperands(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 6) {
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242025, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242522, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242017, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242158, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				if(!exp.car.equalp(Globals.FALSE)) {
					return St::KStream.theEmptyStream;
				} else {
					exp = (Compound) exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolTable2.z1242355, (Flowable) exp.car));
					exp = (Compound) exp.cdr;
					return cframe;
				}
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Compares z1241895 of z1242025 with z1241895 of m242522 via z1241831, and a FALSE result
		/// goes to ReturnFalseBranch. Otherwise m241792 is applied to a new id 1 closure over this
		/// environment, together with z1242025 and m242522.
		/// </summary>
		public St::Flowable EvaluateConditional(Environment env, Globals globals) {
			return ((object) env.lookupVariable(SymbolTable2.z1241831).apply((Compound) env.lookupVariable(SymbolTable2.z1241895).apply((Compound) env.lookupVariable(SymbolTable2.z1242025).crossCons(Compound.nil), null, globals).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1241895).apply((Compound) env.lookupVariable(SymbolTable2.m242522).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead()) == ((object) Globals.FALSE) ? ReturnFalseBranch(env, globals) : env.lookupVariable(SymbolTable2.m241792).apply((Compound) new SpecialFormClosure2(1, env, globals).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242025).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242522).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Pattern for closureid 1: exactly two arguments, bound to m242524 and m242354.
		/// </summary>
		public St::Flowable MatchTwoParts(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242524, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242354, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			} else {
				return St::KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies m242336 to m242524 and m242354 from the call, plus z1242017, m242158 and
		/// z1242355 read from the environment the closure was created in.
		/// </summary>
		public St::Flowable BuildFourPartResult(Environment env, Globals globals) {
			return env.lookupVariable(SymbolTable2.m242336).apply((Compound) env.lookupVariable(SymbolTable2.m242524).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242017).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242158).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242354).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242355).crossCons(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Applies m242182 to ByRefArgsMismatchMessage with z1242025, m242522, z1242017 and FALSE,
		/// forces and drops that result, and returns z1242025 unchanged.
		/// </summary>
		public St::Flowable ReturnFalseBranch(Environment env, Globals globals) {
			env.lookupVariable(SymbolTable2.m242182).apply((Compound) UpgradeConstants.ByRefArgsMismatchMessage.crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242025).crossCons((Flowable) env.lookupVariable(SymbolTable2.m242522).crossCons((Flowable) env.lookupVariable(SymbolTable2.z1242017).crossCons((Flowable) Globals.FALSE.crossCons(Compound.nil))))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.z1242025);
		}
		/// <summary>
		/// Continuation entry used by GenericInternalFunction: label picks the step, state holds
		/// the values saved when the continuation was made, and arg is the current stream element.
		/// That element is a frame for labels 0, 1 and 3 and a test value for label 2; an unknown
		/// label returns null.
		/// </summary>
		public override St::Flowable call(int label, Object []state, Sexp arg) {
			St::Flowable result = null;
			switch(label) {
			case 3:
				result = MatchTwoOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 2:
				if(!((object) arg == ((object) Globals.FALSE))) {
					result = (Flowable) state[0];
				} else {
					return St::KStream.theEmptyStream;
				}
				break;
			case 1:
				// Label 1 adjoins to this closure's own env and passes the result through the
				// shared InternalFunction.addjoinresult field.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = BuildSegmentResult(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 0:
				result = MatchFiveOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			return result;
		}

		/// <summary>
		/// Chooses the pattern and body apply runs; it is set in the constructor and carried over
		/// by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base constructor; globals is not kept.
		/// </summary>
		public SpecialFormClosure2(int cid,Environment env, Globals globals):base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Matches args with the pattern for closureid and, on success, runs the body with the
		/// first matching frame adjoined to the captured env. For id 2 with exp equal to z1241809,
		/// every matching frame goes through label 1 instead. On no match, z1241809 yields the
		/// empty stream, a SymbolAtom exp is returned as is, and any other exp throws. An id
		/// outside 0 to 4 leaves fr and r null and returns null.
		/// </summary>
		public override St::Flowable apply(Compound args, Flowable exp, Globals globals) {
			St::Flowable r = null, fr = null;
			switch(closureid) {
			case 4:
				fr = BindSingleOperand(args, env, globals);
				if(fr != St::KStream.theEmptyStream) {
					r = CollectSymbolList(env.adjoin((Frame) fr.getHead()), globals);
				}
				break;
			case 1:
				fr = MatchTwoParts(args, env, globals);
				if(fr != St::KStream.theEmptyStream) {
					r = BuildFourPartResult(env.adjoin((Frame) fr.getHead()), globals);
				}
				break;
			case 3:
				fr = BindFourOperands(args, env, globals);
				if(fr != St::KStream.theEmptyStream) {
					r = EvaluateLoop(env.adjoin((Frame) fr.getHead()), globals);
				}
				break;
			case 2:
				fr = MatchSegmentOperands(args, env, globals);
				if(fr != St::KStream.theEmptyStream) {
					if(exp != SymbolTable2.z1241809) {
						r = BuildSegmentResult(env.adjoin((Frame) fr.getHead()), globals);
					} else {
						r = fr.flatmap(new GenericInternalFunction(this, 1, new Object[] {globals}));
					}
				}
				break;
			case 0:
				fr = MatchSixOperands(args, env, globals);
				if(fr != St::KStream.theEmptyStream) {
					r = EvaluateConditional(env.adjoin((Frame) fr.getHead()), globals);
				}
				break;
			}
			if(fr == St::KStream.theEmptyStream) {
				if(exp == SymbolTable2.z1241809) {
					r = St::KStream.theEmptyStream;
				} else if(exp is SymbolAtom) {
					r = exp;
				} else throw new OutOfTheLanguageException(exp);
			}
			return r;
		}

		/// <summary>
		/// Rebuilds the closure with the same id over the new environment; the null globals is
		/// never read by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SpecialFormClosure2(closureid, env, null);
		}

	}
}
