/*
 * Rewrites an argument list by pattern matching. One of four rules, picked by closureid, finds an
 * element whose head is the BitAndOperator symbol, used bare or inside a typed expression. It
 * splits the list into a prefix S1, that head Func2, the element's remaining items S3 and the
 * suffix S2. Matching builds a lazy stream of binding frames through Match/Bind chains, which hand
 * off via flatmap and interleave callbacks routed back into call by label. apply adjoins a frame
 * to the closure's environment and runs the rule's output builder. The four chains have identical
 * matching steps and differ only in their labels and output operator.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using System.Runtime.CompilerServices;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
	/// <summary>
	/// This is the definition of the closureatom inner class
	/// </summary>
	[Serializable()]
	public class PatternClosure9 : ClosureAtom {
		
		/// <summary>
		/// Picks the rule apply runs: 0 tail, 1 split, 2 compound, 3 plain. getcopy passes it on,
		/// so a copy keeps the same rule.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; only env reaches the base class, which is why getcopy can pass
		/// null here.
		/// </summary>
		public PatternClosure9(int cid, Environment env, Globals globals) : 
				base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// exp decides how matches are used. Unless it is the CallXOperator symbol, only the first
		/// matching frame is turned into one output. With CallXOperator, every frame in the match
		/// stream is mapped through flatmap to its own output.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable postProcessed = null;
			switch (this.closureid) {
				case 0:
					postProcessed = MatchTailEntry(args, env, globals);
					// Compared by reference against the shared empty-stream instance, so this
					// means no split of args fit the rule.
					if ((postProcessed != KStream.theEmptyStream)) {
						if ((exp != Symbols.CallXOperator)) {
							// getHead takes the earliest frame only; later alternatives in the
							// stream are not used on this path.
							result = BuildTailOutput(env.adjoin((Frame)postProcessed.getHead()), globals);
						}
						else {
							Flowable flow = postProcessed;
							// Label 2 sends each frame back into call, which adjoins it to env and
							// runs BuildTailOutput with the globals captured in the state array.
							result = flow.flatmap(new GenericInternalFunction(
										this, 2,
										new Object[] {globals}));
						}
					}
					
					break;
				// Split rule: same flow as case 0, with label 5 building each output through
				// BuildSplitOutput.
				case 1:
					postProcessed = MatchSplitEntry(args, env, globals);
					if ((postProcessed != KStream.theEmptyStream)) {
						if ((exp != Symbols.CallXOperator)) {
							result = BuildSplitOutput(env.adjoin((Frame)postProcessed.getHead()), globals);
						}
						else {
							Flowable flow = postProcessed;
							result = flow.flatmap(new GenericInternalFunction(
										this, 5,
										new Object[] {globals}));
						}
					}
					
					break;
				// Compound rule: same flow, with label 8 and BuildCompoundOutput.
				case 2:
					postProcessed = MatchCompoundEntry(args, env, globals);
					if ((postProcessed != KStream.theEmptyStream)) {
						if ((exp != Symbols.CallXOperator)) {
							result = BuildCompoundOutput(env.adjoin((Frame)postProcessed.getHead()), globals);
						}
						else {
							Flowable flow = postProcessed;
							result = flow.flatmap(new GenericInternalFunction(
										this, 8,
										new Object[] {globals}));
						}
					}
					
					break;
				// Plain rule: same flow, with label 11 and BuildOutput.
				case 3:
					postProcessed = MatchEntry(args, env, globals);
					if ((postProcessed != KStream.theEmptyStream)) {
						if ((exp != Symbols.CallXOperator)) {
							result = BuildOutput(env.adjoin((Frame)postProcessed.getHead()), globals);
						}
						else {
							Flowable flow = postProcessed;
							result = flow.flatmap(new GenericInternalFunction(
										this, 11,
										new Object[] {globals}));
						}
					}
					
					break;
			}
			// Fallback when no split matched. CallXOperator callers get an empty stream, a bare
			// symbol is returned unchanged, and any other expression is rejected.
			if ((postProcessed == KStream.theEmptyStream)) {
				if ((exp == Symbols.CallXOperator)) {
					result = KStream.theEmptyStream;
				}
				else {
					if ((exp is SymbolAtom)) {
						result = exp;
					}
					else {
						// Raised with exp itself, not with args.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Continuation dispatcher for the callbacks built in this class. state holds the values
		/// captured at each creation site, in that order. Binding labels cast arg to a Frame.
		/// Output labels take the frame from arg's head. Promise labels ignore arg.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				// Output steps (11, 8, 5, 2) store the adjoined environment in the static
				// InternalFunction.addjoinresult before building, so that value is shared beyond
				// this instance.
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildOutput(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Promise steps (10, 7, 4, 1) resume a scan one cell past the last matching
				// position. They pass the original start iseg and the frame accum from before S1
				// was bound, so the next split binds a fresh S1.
				case 10:
					result = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				// Binding steps (9, 6, 3, 0) take the frame from one matched element and bind S2
				// to the cells after it.
				case 9:
					result = MatchSegmentWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildCompoundOutput(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 7:
					result = MatchCompoundSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 6:
					result = BindCompoundTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildSplitOutput(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 4:
					result = MatchSplitSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3:
					result = BindSplitTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildTailOutput(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					result = MatchTailSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					result = BindTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Same rule over a new environment; the null globals is harmless because the constructor
		/// ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PatternClosure9(this.closureid, env, null);
		}
		
		/// <summary>
		/// Plain rule entry: the scan starts with an empty frame, and the whole list is both the
		/// scan position and the start of S1.
		/// </summary>
		public Flowable MatchEntry(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Enumerates split points lazily. Take args (a b X c) where only X qualifies. Positions a
		/// and b yield empty streams, so S1 grows to (a b). X then matches, and its frames are
		/// interleaved with a label 10 promise that restarts at (c).
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// accum keeps the frame without S1 so a resumed scan binds a new segment instead of a
			// second S1 on top of this one.
			Frame accum = cframe;
			Flowable tempResult = null;
			// One segment object whose end is moved in place by setEnd, so the frame bound below
			// sees the prefix grow after each failed position.
			SegmentAtom incrementalSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, incrementalSegment));
			while ((exp != Compound.nil)) {
				// Returns at the first position with any match. Longer prefixes are explored only
				// through the promise, so this call never moves the end of the matched S1 again.
				if ((tempResult = MatchList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return tempResult.interleave(new GenericPromise(
								this, 10,
								new Object[] {exp, iseg, accum, env, globals}));
				}
				
				exp = exp.cdr;
				incrementalSegment.setEnd(exp);
			}
			// Reached only when no position matched; MatchList on nil gives the empty stream, so
			// the scan yields no frames.
			return MatchList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head element; each resulting frame goes through label 9 with the remaining
		/// cells, which become S2.
		/// </summary>
		public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				return MatchExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
							this, 9,
							new Object[] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Called through label 9 with the cells after the matched element.
		/// </summary>
		public Flowable MatchSegmentWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The extended frame is returned directly as the Flowable result, one per successful
		/// match.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// wfeCheckExpression returns null to reject the element; a non-null result is cast to
		/// Compound and treated as a list from here on.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchTaggedSequence(((Compound)exp), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTaggedSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				// Accepts the head as the BitAndOperator symbol or as a typed expression wrapping
				// it. A nil element or any other head yields no frames.
				if ((exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
					// Func2 keeps the head exactly as found, typed wrapper included; the output
					// builders later call apply on this value.
					cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
				
			}
			else {
				return KStream.theEmptyStream;
			}
			
			// S3 is the element's items after the head: for an element (H p q) with head H, S3 is
			// (p q).
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Func2 is applied to the list S3, and the result is wrapped in a one-item list and passed
		/// to the ParenOperator binding. That value is consed onto S2, and S1 is appended in front.
		/// The PreIncrementOperator binding is then applied to the whole list. With S1=(a b), S3=(p
		/// q) and S2=(c), the argument is (a b R c), where R is the ParenOperator result.
		/// </summary>
		public Flowable BuildOutput(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.PreIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Compound rule entry; like MatchEntry but through labels 7 and 6, ending in
		/// BuildCompoundOutput.
		/// </summary>
		public Flowable MatchCompoundEntry(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchCompoundSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same lazy split scan as MatchSegmentSequence; the resume promise uses label 7.
		/// </summary>
		public Flowable MatchCompoundSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accum = cframe;
			Flowable tempResult = null;
			SegmentAtom incrementalSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, incrementalSegment));
			while ((exp != Compound.nil)) {
				if ((tempResult = MatchCompoundList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return tempResult.interleave(new GenericPromise(
								this, 7,
								new Object[] {exp, iseg, accum, env, globals}));
				}
				
				exp = exp.cdr;
				incrementalSegment.setEnd(exp);
			}
			return MatchCompoundList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Element frames are flatmapped through label 6, which binds S2 via BindCompoundTail.
		/// </summary>
		public Flowable MatchCompoundList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				return MatchCompoundElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
							this, 6,
							new Object[] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindCompoundFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindCompoundFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same check as MatchExpression, feeding the compound chain.
		/// </summary>
		public Flowable MatchCompoundElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchCompoundTagged(((Compound)exp), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same head test as MatchTaggedSequence: Func2 and S3 are bound only when the element
		/// starts with the BitAndOperator symbol.
		/// </summary>
		public Flowable MatchCompoundTagged(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				if ((exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
					cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
				
			}
			else {
				return KStream.theEmptyStream;
			}
			
			return BindCompoundRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindCompoundRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same construction as BuildOutput, with the NotOperator binding as the outer function.
		/// </summary>
		public Flowable BuildCompoundOutput(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.NotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Split rule entry; its chain uses labels 4 and 3 and ends in BuildSplitOutput.
		/// </summary>
		public Flowable MatchSplitEntry(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchSplitSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same lazy split scan; the resume promise uses label 4.
		/// </summary>
		public Flowable MatchSplitSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accum = cframe;
			Flowable tempResult = null;
			SegmentAtom incrementalSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, incrementalSegment));
			while ((exp != Compound.nil)) {
				if ((tempResult = MatchSplitList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return tempResult.interleave(new GenericPromise(
								this, 4,
								new Object[] {exp, iseg, accum, env, globals}));
				}
				
				exp = exp.cdr;
				incrementalSegment.setEnd(exp);
			}
			return MatchSplitList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Element frames are flatmapped through label 3, which binds S2 via BindSplitTail.
		/// </summary>
		public Flowable MatchSplitList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				return MatchSplitElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
							this, 3,
							new Object[] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSplitTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSplitFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSplitFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchSplitElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchSplitTagged(((Compound)exp), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same head test as the other rules, binding Func2 and then S3 through BindSplitRemainder.
		/// </summary>
		public Flowable MatchSplitTagged(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				if ((exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
					cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
				
			}
			else {
				return KStream.theEmptyStream;
			}
			
			return BindSplitRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSplitRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same construction as BuildOutput, with the EscapedSubtractOperator binding as the outer
		/// function.
		/// </summary>
		public Flowable BuildSplitOutput(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.EscapedSubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Tail rule entry; its chain uses labels 1 and 0 and ends in BuildTailOutput.
		/// </summary>
		public Flowable MatchTailEntry(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchTailSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same lazy split scan; the resume promise uses label 1.
		/// </summary>
		public Flowable MatchTailSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accum = cframe;
			Flowable tempResult = null;
			SegmentAtom incrementalSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, incrementalSegment));
			while ((exp != Compound.nil)) {
				if ((tempResult = MatchTailList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return tempResult.interleave(new GenericPromise(
								this, 1,
								new Object[] {exp, iseg, accum, env, globals}));
				}
				
				exp = exp.cdr;
				incrementalSegment.setEnd(exp);
			}
			return MatchTailList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Element frames are flatmapped through label 0, which binds S2 via BindTailSegment.
		/// </summary>
		public Flowable MatchTailList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				return MatchTailElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
							this, 0,
							new Object[] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTailFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchTailElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchTailTagged(((Compound)exp), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same head test as the other rules, binding Func2 and then S3 through BindTailRemainder.
		/// </summary>
		public Flowable MatchTailTagged(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				if ((exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
					cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
				
			}
			else {
				return KStream.theEmptyStream;
			}
			
			return BindTailRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTailRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same construction as BuildOutput, with the ModuloOperator binding as the outer function.
		/// </summary>
		public Flowable BuildTailOutput(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
	}
}
