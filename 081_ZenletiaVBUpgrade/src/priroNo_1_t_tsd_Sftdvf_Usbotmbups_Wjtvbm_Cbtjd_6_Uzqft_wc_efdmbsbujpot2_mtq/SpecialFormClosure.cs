/*
 * Rewrites argument lists of grid and font design properties by pattern matching. closureid picks
 * one of four rules: grid styles (3), column style (2), a font sub-property before a Font property
 * (1), or a font sub-property after it (0). apply runs the rule's Match…Args, which yields a
 * stream of binding frames or the shared empty stream. It then evaluates the rule's Eval…Body in
 * the closure environment adjoined with a frame. Scan… loops find segment variables by trying each
 * list position and deferring later positions through GenericPromise. Deferred steps come back
 * through call by integer label, so each label and its case must change together.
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
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	/// <summary>
	/// The only state this class adds is closureid; every match path starts from PairFrame.nil, so
	/// no bindings carry over from one apply to the next.
	/// </summary>
	[Serializable()]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 3 grid styles, 2 column style, 1 leading font sub-property, 0
		/// trailing font sub-property. getcopy carries it to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null; env goes to the base class
		/// and is the environment apply matches and evaluates in.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Grid-styles rule: there must be exactly two arguments. The first is a control whose
		/// value passes the TdbGridGrid type check and is bound as ControlType; the second is a
		/// segment holding the property list. Any other shape yields the empty stream. With one
		/// argument exp becomes nil before the second test, and with three exp.cdr is not nil.
		/// </summary>
		public Flowable MatchGridStylesArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// Each match starts from an empty frame, so bindings from an earlier apply never leak
			// into this one.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				// AMHelper.isType checks the argument against TdbGridGrid in env; a failed check
				// ends the match at once.
				if (AMHelper.isType(UpgradeSymbols.TdbGridGrid,exp.car,env,globals) == true) {
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.ControlType,(Flowable)exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// The property list must be the last argument.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchGridStylesProps(exp.car,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom is accepted and its segmentValue list is scanned; a plain list in
		/// this position does not match.
		/// </summary>
		public Flowable MatchGridStylesProps(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchGridStylesPropList(((SegmentAtom) exp).segmentValue(),cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the scan with iseg and exp both at the list head, so Props1 starts empty.
		/// </summary>
		public Flowable MatchGridStylesPropList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return ScanGridStylesProps1(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Finds the split Props1, styles block, remainder. The loop tries each position and
		/// returns at the first one where MatchGridStylesBlockAt gives a non-empty stream, joined
		/// with a promise (label 26) that resumes one cell later. For [P, B, Q] with B the styles
		/// block: P fails, Props1 grows to [P], then B matches. The resumed scan then tries Q, with
		/// Props1 rebuilt as [P, B].
		/// </summary>
		public Flowable ScanGridStylesProps1(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// Frame without the Props1 binding, handed to the resumed scan so it binds a fresh
			// segment instead of stacking a second one.
			Frame curr_frame_var_e = cframe;
			Flowable results_var_e = null;
			// Bound by reference: setEnd below widens this same object, so the frame sees Props1
			// grow as the loop advances; after a return this call no longer touches it.
			SegmentAtom frame_continuation_e = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Props1,(Flowable)frame_continuation_e));
			while (exp != Compound.nil) {
				if ((results_var_e = MatchGridStylesBlockAt(exp,cframe,env,globals)) != KStream.theEmptyStream) {
					// Results for this position are interleaved with those of the promise; call
					// label 26 later rescans from exp.cdr with the original iseg and the saved
					// frame.
					return results_var_e.interleave(new GenericPromise((DelayedCallInterface)this,26,new object[] { exp, iseg, curr_frame_var_e, env, globals }));
				}
				exp = exp.cdr;
				// Widens Props1 to cover the element just skipped, keeping it next to the position
				// tried next.
				frame_continuation_e.setEnd(exp);
			}
			// exp is nil here, so this call always gives the empty stream: a styles block must
			// exist somewhere in the list.
			return MatchGridStylesBlockAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the element at exp as a styles block, then for each resulting frame continues
		/// with label 25, which binds the list after that element as Props2.
		/// </summary>
		public Flowable MatchGridStylesBlockAt(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchStylesBlock(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,25,new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Everything after the styles block is taken whole, so this tail never fails.
		/// </summary>
		public Flowable MatchGridStylesTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return BindGridStylesProps2(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Props2 to the segment from exp to the list end and returns the extended frame
		/// itself as the result; iseg is not used.
		/// </summary>
		public Flowable BindGridStylesProps2(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Props2,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// The element must be a call headed by BeginPropertyMarker. wfeFunctorCheckExpression
		/// returns null otherwise, and the cdr of its non-null result holds the block's arguments.
		/// </summary>
		public Flowable MatchStylesBlock(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.BeginPropertyMarker)) != null) {
				return MatchStylesBlockArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Block arguments must start with a value equal to StylesName, followed by one that passes
		/// the TdbGridStyles type check and is bound as TypeSymbol; the rest goes to Styles. The
		/// grid-styles body reads neither binding, so the whole block is dropped from the output.
		/// </summary>
		public Flowable MatchStylesBlockArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(VbLiteralAtoms.StylesName)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && AMHelper.isType(UpgradeSymbols.TdbGridStyles,exp.car,env,globals) == true) {
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeSymbol,(Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindStylesRest(exp,exp,cframe,env,globals);
		}
		public Flowable BindStylesRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Styles,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Builds the argument list (ControlType, Segment applied to Props1 ++ Props2) with
		/// crossCons and crossAppend, then applies FilterExtractedDesignControlPropertyValues to
		/// it. For control G and props [P, B, Q] with B the styles block, the filter receives G and
		/// Segment([P, Q]): the styles block is left out and the other properties keep their order.
		/// Every name is read from env, which must already hold the match frame.
		/// </summary>
		public Flowable EvalGridStylesBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues).apply(env.lookupVariable(UpgradeSymbols.ControlType).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.Props1).crossAppend(env.lookupVariable(UpgradeSymbols.Props2).crossAppend((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Column-style rule: same two-argument shape and TdbGridGrid check as the grid-styles
		/// rule, but the second argument goes to MatchSchArgs with a ColumnStylePropertyMatcher.
		/// </summary>
		public Flowable MatchColumnStyleArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				if (AMHelper.isType(UpgradeSymbols.TdbGridGrid,exp.car,env,globals) == true) {
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.ControlType,(Flowable)exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				// Each resulting frame passes through a SchMatcherInternalFunction that is given
				// UpgradeSymbols.Sch, a second matcher over the same environment and the same
				// argument. EvalColumnStyleBody reads Sch, and no other step here names it.
				return new MatchSchArgs().apply(new SchMatcherFuncList(new SpecialFormClosure.ColumnStylePropertyMatcher(env),(SchMatcherFuncList) null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(UpgradeSymbols.Sch,new SchMatcherFuncList(new SpecialFormClosure.ColumnStylePropertyMatcher(env),(SchMatcherFuncList) null),exp.car,env));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds the column block without the matched style property. BeginPropertyMarker is
		/// applied to (ColName, TypeSymbol, Props1 ++ Props2), CaretOperator to (Sch, that block),
		/// and the filter to (ControlType, that result). For block (C T p1 s p2) with s a BackColor
		/// property, the new block's arguments are (C T p1 p2). Rest is bound by the matcher but
		/// not read here.
		/// </summary>
		public Flowable EvalColumnStyleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues).apply(env.lookupVariable(UpgradeSymbols.ControlType).crossCons(env.lookupVariable(UpgradeSymbols.CaretOperator).apply(env.lookupVariable(UpgradeSymbols.Sch).crossCons(env.lookupVariable(UpgradeSymbols.BeginPropertyMarker).apply(env.lookupVariable(UpgradeSymbols.ColName).crossCons(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.Props1).crossAppend(env.lookupVariable(UpgradeSymbols.Props2).crossAppend((Flowable) Compound.nil)))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Leading rule: exactly two arguments. The first is bound as TypeSymbol, and the second
		/// must be a segment of properties.
		/// </summary>
		public Flowable MatchLeadingArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				// Bound without any type test, unlike the two grid rules.
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeSymbol,(Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchLeadingProps(exp.car,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom matches; its list is handed to the Symbol1 scan.
		/// </summary>
		public Flowable MatchLeadingProps(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchLeadingPropList(((SegmentAtom) exp).segmentValue(),cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLeadingPropList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return ScanLeadingSymbol1(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Splits the list as Symbol1, a font sub-property, and the rest, which
		/// MatchLeadingAfterSubProp splits again around a Font property. Positions are tried left
		/// to right, and label 22 resumes from the next cell with the frame saved before Symbol1.
		/// For [A, S, B, F, C]: A fails, Symbol1 becomes [A], and S is tried next.
		/// </summary>
		public Flowable ScanLeadingSymbol1(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame curr_frame_var_e = cframe;
			Flowable results_var_e = null;
			SegmentAtom frame_continuation_e = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol1,(Flowable)frame_continuation_e));
			while (exp != Compound.nil) {
				// A non-empty stream stops the loop; results for later positions come only through
				// the promise.
				if ((results_var_e = MatchLeadingSubPropAt(exp,cframe,env,globals)) != KStream.theEmptyStream) {
					return results_var_e.interleave(new GenericPromise((DelayedCallInterface)this,22,new object[] { exp, iseg, curr_frame_var_e, env, globals }));
				}
				exp = exp.cdr;
				frame_continuation_e.setEnd(exp);
			}
			// exp is nil, so this is always empty: the sub-property cannot be absent.
			return MatchLeadingSubPropAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the element at exp as a sub-property; label 21 then scans the list after it for
		/// the Font property.
		/// </summary>
		public Flowable MatchLeadingSubPropAt(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchLeadingSubProp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,21,new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Restarts segment scanning on the list after the sub-property, with Symbol2 initially
		/// empty.
		/// </summary>
		public Flowable MatchLeadingAfterSubProp(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return ScanLeadingSymbol2(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Splits what follows the sub-property into Symbol2, a Font property and Symbol3; label 20
		/// resumes one cell later. Continuing [A, S, B, F, C] after S: B fails, Symbol2 becomes
		/// [B], then F matches. If no Font property follows, the stream is empty. So a list whose
		/// only Font property comes before the sub-property fails this rule.
		/// </summary>
		public Flowable ScanLeadingSymbol2(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame curr_frame_var_e = cframe;
			Flowable results_var_e = null;
			SegmentAtom frame_continuation_e = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol2,(Flowable)frame_continuation_e));
			while (exp != Compound.nil) {
				if ((results_var_e = MatchLeadingFontPropAt(exp,cframe,env,globals)) != KStream.theEmptyStream) {
					return results_var_e.interleave(new GenericPromise((DelayedCallInterface)this,20,new object[] { exp, iseg, curr_frame_var_e, env, globals }));
				}
				exp = exp.cdr;
				frame_continuation_e.setEnd(exp);
			}
			return MatchLeadingFontPropAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Label 19 binds whatever follows the Font property as Symbol3.
		/// </summary>
		public Flowable MatchLeadingFontPropAt(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchLeadingFontProp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,19,new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The tail is taken whole and never fails.
		/// </summary>
		public Flowable MatchLeadingTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return BindLeadingSymbol3(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Symbol3 to the segment from exp to the list end; iseg is not used.
		/// </summary>
		public Flowable BindLeadingSymbol3(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol3,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Checks the element's head and arguments first. Label 18 then binds the whole element as
		/// FontProp, not just its arguments, so the body can put it back unchanged. The state array
		/// holds the element as passed in, because the head check reassigns only its own parameter.
		/// </summary>
		public Flowable MatchLeadingFontProp(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return MatchLeadingFontPropHead(exp,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,18,new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Reached only through label 18, after the head check matched.
		/// </summary>
		public Flowable BindLeadingFontProp(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.FontProp,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// The element must be headed by VbPropMarker; otherwise the result is empty.
		/// </summary>
		public Flowable MatchLeadingFontPropHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.VbPropMarker)) != null) {
				return MatchLeadingFontPropArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must equal FontName; the arguments after it go to FontRest, which
		/// neither body in this class reads.
		/// </summary>
		public Flowable MatchLeadingFontPropArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(VbLiteralAtoms.FontName)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindLeadingFontRest(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds FontRest to the segment from exp to the end; never fails.
		/// </summary>
		public Flowable BindLeadingFontRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.FontRest,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// A sub-property is also a VbPropMarker element; only its name, checked next, separates it
		/// from the Font property.
		/// </summary>
		public Flowable MatchLeadingSubProp(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.VbPropMarker)) != null) {
				return MatchLeadingSubPropArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// At least one argument, the name, is required; label 17 binds the arguments after it as
		/// Rest.
		/// </summary>
		public Flowable MatchLeadingSubPropArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchLeadingSubPropName(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,17,new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLeadingSubPropRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return BindLeadingSubPropRest(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Rest spans the remaining arguments and is not read by EvalLeadingBody.
		/// </summary>
		public Flowable BindLeadingSubPropRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Tries six names as alternatives: Bold here, then Italic, Face, Size, Strikethru and
		/// Underline through promise labels 16 down to 12, each interleaving its result with the
		/// next. Each alternative returns the frame unchanged on a match, so the name itself is
		/// never bound.
		/// </summary>
		public Flowable MatchLeadingSubPropName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame curr_frame = cframe;
			return IsLeadingFontBold(exp,cframe,env,globals).interleave(new GenericPromise((DelayedCallInterface)this,16,new object[] { exp, curr_frame, env, globals }));
		}
		/// <summary>
		/// Like every Is… test, returns cframe itself when exp equals the literal and the empty
		/// stream otherwise.
		/// </summary>
		public Flowable IsLeadingFontUnderline(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontUnderlineName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsLeadingFontStrikethru(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontStrikethruName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsLeadingFontSize(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontSizeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsLeadingFontFace(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontFaceName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsLeadingFontItalic(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontItalicName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsLeadingFontBold(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontBoldName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Argument list is (TypeSymbol, Segment applied to Symbol1 ++ Symbol2 ++ (FontProp
		/// followed by Symbol3)). For [A, S, B, F, C] the segment becomes [A, B, F, C]: the
		/// sub-property S is dropped, and the Font property F stays after B.
		/// </summary>
		public Flowable EvalLeadingBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.Symbol1).crossAppend(env.lookupVariable(UpgradeSymbols.Symbol2).crossAppend(env.lookupVariable(UpgradeSymbols.FontProp).crossCons(env.lookupVariable(UpgradeSymbols.Symbol3).crossAppend((Flowable) Compound.nil)))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Trailing rule: same argument shape as the leading rule, but the Font property is found
		/// first and the sub-property after it.
		/// </summary>
		public Flowable MatchTrailingArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeSymbol,(Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchTrailingProps(exp.car,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom matches.
		/// </summary>
		public Flowable MatchTrailingProps(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchTrailingPropList(((SegmentAtom) exp).segmentValue(),cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// iseg and exp both start at the list head, so Symbol1 starts empty.
		/// </summary>
		public Flowable MatchTrailingPropList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return ScanTrailingSymbol1(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Splits the list as Symbol1, a Font property, and a remainder that is scanned again for a
		/// sub-property; label 10 resumes one cell later. For [A, F, B, S, C]: A fails, Symbol1
		/// becomes [A], and F matches and is bound as FontProp.
		/// </summary>
		public Flowable ScanTrailingSymbol1(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame curr_frame_var_e = cframe;
			Flowable results_var_e = null;
			SegmentAtom frame_continuation_e = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol1,(Flowable)frame_continuation_e));
			while (exp != Compound.nil) {
				if ((results_var_e = MatchTrailingFontPropAt(exp,cframe,env,globals)) != KStream.theEmptyStream) {
					return results_var_e.interleave(new GenericPromise((DelayedCallInterface)this,10,new object[] { exp, iseg, curr_frame_var_e, env, globals }));
				}
				exp = exp.cdr;
				frame_continuation_e.setEnd(exp);
			}
			// exp is nil, so this is always empty.
			return MatchTrailingFontPropAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Label 9 continues the scan on the list after the Font property.
		/// </summary>
		public Flowable MatchTrailingFontPropAt(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchTrailingFontProp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,9,new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Scanning restarts after the Font property with Symbol2 empty.
		/// </summary>
		public Flowable MatchTrailingAfterFontProp(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return ScanTrailingSymbol2(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Splits the rest into Symbol2, a sub-property and Symbol3; label 8 resumes one cell
		/// later. Continuing [A, F, B, S, C] after F: B fails, Symbol2 becomes [B], S matches, and
		/// Symbol3 is [C].
		/// </summary>
		public Flowable ScanTrailingSymbol2(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame curr_frame_var_e = cframe;
			Flowable results_var_e = null;
			SegmentAtom frame_continuation_e = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol2,(Flowable)frame_continuation_e));
			while (exp != Compound.nil) {
				if ((results_var_e = MatchTrailingSubPropAt(exp,cframe,env,globals)) != KStream.theEmptyStream) {
					return results_var_e.interleave(new GenericPromise((DelayedCallInterface)this,8,new object[] { exp, iseg, curr_frame_var_e, env, globals }));
				}
				exp = exp.cdr;
				frame_continuation_e.setEnd(exp);
			}
			return MatchTrailingSubPropAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Label 7 binds everything after the sub-property as Symbol3.
		/// </summary>
		public Flowable MatchTrailingSubPropAt(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchTrailingSubProp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,7,new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTrailingTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return BindTrailingSymbol3(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Symbol3 takes the rest of the list whole; iseg is not used.
		/// </summary>
		public Flowable BindTrailingSymbol3(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol3,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Sub-property test: a VbPropMarker element whose name is one of six, checked in
		/// MatchTrailingSubPropName.
		/// </summary>
		public Flowable MatchTrailingSubProp(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.VbPropMarker)) != null) {
				return MatchTrailingSubPropArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// At least one argument, the name, is required; label 6 binds the arguments after it as
		/// Rest.
		/// </summary>
		public Flowable MatchTrailingSubPropArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchTrailingSubPropName(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,6,new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTrailingSubPropRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return BindTrailingSubPropRest(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Rest is not read by EvalTrailingBody.
		/// </summary>
		public Flowable BindTrailingSubPropRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Same six alternatives as the leading rule: Bold first, then Italic, Face, Size,
		/// Strikethru and Underline through labels 5 down to 1. The name is tested but not bound.
		/// </summary>
		public Flowable MatchTrailingSubPropName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame curr_frame = cframe;
			return IsTrailingFontBold(exp,cframe,env,globals).interleave(new GenericPromise((DelayedCallInterface)this,5,new object[] { exp, curr_frame, env, globals }));
		}
		public Flowable IsTrailingFontUnderline(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontUnderlineName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsTrailingFontStrikethru(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontStrikethruName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsTrailingFontSize(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontSizeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsTrailingFontFace(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontFaceName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsTrailingFontItalic(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontItalicName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable IsTrailingFontBold(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ( ! exp.equalp(VbLiteralAtoms.FontBoldName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Head and FontName are checked first; then label 0 binds the whole original element as
		/// FontProp.
		/// </summary>
		public Flowable MatchTrailingFontProp(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return MatchTrailingFontPropHead(exp,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,0,new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Reached only through label 0.
		/// </summary>
		public Flowable BindTrailingFontProp(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.FontProp,(Flowable)exp));
			return cframe;
		}
		public Flowable MatchTrailingFontPropHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.VbPropMarker)) != null) {
				return MatchTrailingFontPropArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must equal FontName; the arguments after it become FontRest.
		/// </summary>
		public Flowable MatchTrailingFontPropArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(VbLiteralAtoms.FontName)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindTrailingFontRest(exp,exp,cframe,env,globals);
		}
		public Flowable BindTrailingFontRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.FontRest,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Argument list is (TypeSymbol, Segment applied to Symbol1 ++ (FontProp followed by
		/// Symbol2 ++ Symbol3)). For [A, F, B, S, C] the segment becomes [A, F, B, C]: the
		/// sub-property after the Font property is dropped.
		/// </summary>
		public Flowable EvalTrailingBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.Symbol1).crossAppend(env.lookupVariable(UpgradeSymbols.FontProp).crossCons(env.lookupVariable(UpgradeSymbols.Symbol2).crossAppend(env.lookupVariable(UpgradeSymbols.Symbol3).crossAppend((Flowable) Compound.nil)))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Resumes deferred work by label. Promise labels do not read arg; their state holds the
		/// saved arguments. Flatmap labels take the previous step's frame from arg, and their state
		/// holds the list tail, environment and globals. Labels 27, 24, 23 and 11 evaluate a body,
		/// read only globals from state and use the closure's own env. An unknown label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret_val = null;
			switch (label) {
				// Adjoins the head of arg to the closure environment and records the result in the
				// shared InternalFunction.addjoinresult field. It then evaluates the grid-styles
				// body there; this is the per-frame step when every match is wanted.
				case 27: InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret_val = EvalGridStylesBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Resumed scan: state[0] is the cell just tried, so scanning goes on from its cdr
				// with the original iseg and the saved frame.
				case 26: ret_val = ScanGridStylesProps1(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
					break;
				// arg is a frame from the styles-block match; state[0] is the list after that
				// block.
				case 25: ret_val = MatchGridStylesTail((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 24: InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret_val = EvalColumnStyleBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 23: InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret_val = EvalLeadingBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 22: ret_val = ScanLeadingSymbol1(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
					break;
				case 21: ret_val = MatchLeadingAfterSubProp((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 20: ret_val = ScanLeadingSymbol2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
					break;
				case 19: ret_val = MatchLeadingTail((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 18: ret_val = BindLeadingFontProp((Sexp) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 17: ret_val = MatchLeadingSubPropRest((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				// Labels 16 to 12 form the alternative chain of MatchLeadingSubPropName: each test
				// is interleaved with a promise for the next and passes the same four state values
				// on.
				case 16: ret_val = IsLeadingFontItalic((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,15,new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 15: ret_val = IsLeadingFontFace((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,14,new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 14: ret_val = IsLeadingFontSize((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,13,new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 13: ret_val = IsLeadingFontStrikethru((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,12,new object[] { state[0], state[1], state[2], state[3] }));
					break;
				// Last alternative, so there is no further promise.
				case 12: ret_val = IsLeadingFontUnderline((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
					break;
				case 11: InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					ret_val = EvalTrailingBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Resumed Symbol1 scan of the trailing rule.
				case 10: ret_val = ScanTrailingSymbol1(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
					break;
				// arg is the frame after FontProp was bound; state[0] is the list after the Font
				// property.
				case 9: ret_val = MatchTrailingAfterFontProp((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 8: ret_val = ScanTrailingSymbol2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
					break;
				// Binds Symbol3 after the trailing sub-property.
				case 7: ret_val = MatchTrailingTail((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 6: ret_val = MatchTrailingSubPropRest((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				// Labels 5 to 1 form the alternative chain for the trailing sub-property name.
				case 5: ret_val = IsTrailingFontItalic((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,4,new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 4: ret_val = IsTrailingFontFace((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,3,new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 3: ret_val = IsTrailingFontSize((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,2,new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 2: ret_val = IsTrailingFontStrikethru((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,1,new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 1: ret_val = IsTrailingFontUnderline((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
					break;
				// state[0] is the whole original Font property element.
				case 0: ret_val = BindTrailingFontProp((Sexp) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
			}
			return ret_val;
		}
		/// <summary>
		/// Matches args by the rule closureid selects, comparing exp by reference with
		/// CallXOperator. If exp is not that symbol, only the head frame of the match stream is
		/// used and a single body value returned. If it is, every frame is evaluated through
		/// flatmap and a stream of results returned. Without a match, CallXOperator gives the empty
		/// stream, a SymbolAtom exp is returned as is, and anything else throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ret_val = null;
			Flowable ks = null;
			switch (closureid) {
				case 3:
					ks = MatchGridStylesArgs(args, env, globals);
					// A reference test against the shared empty stream marks a failed match.
					if ((object) ks != (object) KStream.theEmptyStream) {
						if ((object) exp != (object) UpgradeSymbols.CallXOperator) {
							// Only the first frame is used; later matches are never evaluated.
							ret_val = EvalGridStylesBody(env.adjoin((Frame) (object) ks.getHead()), globals);
						} else {
							// Label 27 evaluates the body once per frame.
							ret_val = ks.flatmap(new GenericInternalFunction((DelayedCallInterface)this,27,new object[] { globals }));
						}
					}
					break;
				case 2:
					ks = MatchColumnStyleArgs(args, env, globals);
					if ((object) ks != (object) KStream.theEmptyStream) {
						if ((object) exp != (object) UpgradeSymbols.CallXOperator) {
							ret_val = EvalColumnStyleBody(env.adjoin((Frame) (object) ks.getHead()), globals);
						} else {
							ret_val = ks.flatmap(new GenericInternalFunction((DelayedCallInterface)this,24,new object[] { globals }));
						}
					}
					break;
				case 1:
					ks = MatchLeadingArgs(args, env, globals);
					if ((object) ks != (object) KStream.theEmptyStream) {
						if ((object) exp != (object) UpgradeSymbols.CallXOperator) {
							ret_val = EvalLeadingBody(env.adjoin((Frame) (object) ks.getHead()), globals);
						} else {
							ret_val = ks.flatmap(new GenericInternalFunction((DelayedCallInterface)this,23,new object[] { globals }));
						}
					}
					break;
				case 0:
					ks = MatchTrailingArgs(args, env, globals);
					if ((object) ks != (object) KStream.theEmptyStream) {
						if ((object) exp != (object) UpgradeSymbols.CallXOperator) {
							ret_val = EvalTrailingBody(env.adjoin((Frame) (object) ks.getHead()), globals);
						} else {
							ret_val = ks.flatmap(new GenericInternalFunction((DelayedCallInterface)this,11,new object[] { globals }));
						}
					}
					break;
			}
			// Fallback for a failed match, shared by all four rules.
			if ((object) ks == (object) KStream.theEmptyStream) {
				if ((object) exp == (object) UpgradeSymbols.CallXOperator) {
					ret_val = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					ret_val = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret_val;
		}
		/// <summary>
		/// Copy with the same rule bound to another environment; globals can be null because the
		/// constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SpecialFormClosure(closureid, env, null);
		}
		/// <summary>
		/// Matcher passed to MatchSchArgs for the column-style rule. match checks one column block
		/// and binds ColName, TypeSymbol, Props1, Rest and Props2. Its continuation labels 0 to 16
		/// belong to its own call method and are independent of the outer class's labels.
		/// </summary>
		[Serializable()]
		public class ColumnStylePropertyMatcher : SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public ColumnStylePropertyMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
				this.env = e;
			}
			/// <summary>
			/// A column block is a call headed by BeginPropertyMarker; anything else gives the
			/// empty stream.
			/// </summary>
			public Flowable MatchColumnBlock(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.BeginPropertyMarker)) != null) {
					return MatchColumnBlockArgs(((Compound) exp).cdr,cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Block arguments are, in order: a column name of any form, bound as ColName; a value
			/// passing the TdbGridColumn type check, bound as TypeSymbol; then the property
			/// elements themselves, not inside a segment.
			/// </summary>
			public Flowable MatchColumnBlockArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.ColName,(Flowable)exp.car));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				if (exp != Compound.nil && AMHelper.isType(UpgradeSymbols.TdbGridColumn,exp.car,env,globals) == true) {
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeSymbol,(Flowable)exp.car));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				// iseg and exp both point at the first property, so Props1 starts empty.
				return ScanColumnProps1(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Splits the properties as Props1, one style property, Props2; label 16 resumes one
			/// cell later with the frame saved before Props1. For (C T p1 s p2) with s a BackColor
			/// property: p1 fails, Props1 becomes [p1], s matches, and label 15 binds Props2 as
			/// [p2].
			/// </summary>
			public Flowable ScanColumnProps1(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				Frame curr_frame_var_e = cframe;
				Flowable results_var_e = null;
				SegmentAtom frame_continuation_e = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Props1,(Flowable)frame_continuation_e));
				while (exp != Compound.nil) {
					if ((results_var_e = MatchColumnStylePropAt(exp,cframe,env,globals)) != KStream.theEmptyStream) {
						return results_var_e.interleave(new GenericPromise((DelayedCallInterface)this,16,new object[] { exp, iseg, curr_frame_var_e, env, globals }));
					}
					exp = exp.cdr;
					frame_continuation_e.setEnd(exp);
				}
				// exp is nil here, so this is always empty; a block without a style property does
				// not match.
				return MatchColumnStylePropAt(exp,cframe,env,globals);
			}
			/// <summary>
			/// Label 15 binds all properties after the matched one as Props2.
			/// </summary>
			public Flowable MatchColumnStylePropAt(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if (exp != Compound.nil) {
					return MatchStyleProp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,15,new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchColumnTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				return BindColumnProps2(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Props2 takes the rest whole; iseg is not used.
			/// </summary>
			public Flowable BindColumnProps2(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Props2,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
			}
			/// <summary>
			/// A style property is a VbPropMarker element whose name is one of fifteen, tested in
			/// MatchStylePropName.
			/// </summary>
			public Flowable MatchStyleProp(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.VbPropMarker)) != null) {
					return MatchStylePropArgs(((Compound) exp).cdr,cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// The name must be present; label 14 binds the arguments after it as Rest.
			/// </summary>
			public Flowable MatchStylePropArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if (exp != Compound.nil) {
					return MatchStylePropName(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,14,new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchStylePropRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				return BindStylePropRest(exp,exp,cframe,env,globals);
			}
			public Flowable BindStylePropRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest,(Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
			}
			/// <summary>
			/// Fifteen alternatives: EditBackColor first, then through labels 13 down to 0
			/// EditForeColor, FooterAlignment, FooterBackColor, FooterForeColor, FooterFont,
			/// HeadAlignment, HeadFont, HeadBackColor, HeadForeColor, Alignment, ForeColor,
			/// BackColor, FontName and WrapText. Each returns the frame unchanged on a match. The
			/// name is never bound, and the rebuilt block leaves the property out.
			/// </summary>
			public Flowable MatchStylePropName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				Frame curr_frame = cframe;
				return IsEditBackColor(exp,cframe,env,globals).interleave(new GenericPromise((DelayedCallInterface)this,13,new object[] { exp, curr_frame, env, globals }));
			}
			/// <summary>
			/// Each Is… test returns cframe itself when exp equals its literal and the empty stream
			/// otherwise.
			/// </summary>
			public Flowable IsWrapText(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.WrapTextName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsFontName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.FontName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsBackColor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.BackColorName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsForeColor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.ForeColorName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsAlignment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.AlignmentName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsHeadForeColor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.HeadForeColorName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsHeadBackColor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.HeadBackColorName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsHeadFont(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.HeadFontName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsHeadAlignment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.HeadAlignmentName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsFooterFont(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.FooterFontName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsFooterForeColor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.FooterForeColorName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsFooterBackColor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.FooterBackColorName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsFooterAlignment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.FooterAlignmentName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsEditForeColor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.EditForeColorName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			public Flowable IsEditBackColor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				if ( ! exp.equalp(VbLiteralAtoms.EditBackColorName)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Continuations of this matcher, on the same scheme as the outer call: promise labels
			/// read only state, while flatmap labels 15 and 14 take the frame from arg.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg) {
				Flowable ret_val = null;
				switch (label) {
					// Resumes the property scan from the cell after the one just tried.
					case 16: ret_val = ScanColumnProps1(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
						break;
					case 15: ret_val = MatchColumnTail((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
						break;
					case 14: ret_val = MatchStylePropRest((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
						break;
					// Labels 13 to 1 chain the name alternatives, each interleaving one test with
					// a promise for the next.
					case 13: ret_val = IsEditForeColor((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,12,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 12: ret_val = IsFooterAlignment((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,11,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 11: ret_val = IsFooterBackColor((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,10,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 10: ret_val = IsFooterForeColor((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,9,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 9: ret_val = IsFooterFont((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,8,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 8: ret_val = IsHeadAlignment((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,7,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 7: ret_val = IsHeadFont((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,6,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 6: ret_val = IsHeadBackColor((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,5,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 5: ret_val = IsHeadForeColor((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,4,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 4: ret_val = IsAlignment((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,3,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 3: ret_val = IsForeColor((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,2,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 2: ret_val = IsBackColor((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,1,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 1: ret_val = IsFontName((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]).interleave(new GenericPromise((DelayedCallInterface)this,0,new object[] { state[0], state[1], state[2], state[3] }));
						break;
					// WrapText is the last alternative and adds no promise.
					case 0: ret_val = IsWrapText((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
						break;
				}
				return ret_val;
			}
			/// <summary>
			/// Override of SchMatcherFunc.match; delegates to the column-block check with the
			/// caller's frame and environment.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
				return MatchColumnBlock(exp,cframe,env,globals);
			}
		}
	}
}
