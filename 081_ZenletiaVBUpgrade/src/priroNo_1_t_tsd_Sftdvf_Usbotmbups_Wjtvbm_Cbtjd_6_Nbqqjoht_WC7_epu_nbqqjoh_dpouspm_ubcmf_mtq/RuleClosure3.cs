/*
 * Rewrites matched s-expression forms for a rule engine, with each closure instance running one of
 * five behaviours chosen by closureid. Ids 1 and 0 take a single expression and test it against
 * alternative &call patterns. The patterns are built from chains of small matcher methods, each
 * returning either a frame with added bindings or KStream.theEmptyStream. Multi-step matches
 * continue through flatmap or interleave callbacks that re-enter this class through the numeric
 * labels decoded in call. Id 0 returns a helper method call built from the bindings. Id 1 returns
 * a LogWasNotUpgraded call that carries a nested closure with id 2, 3 or 4; that closure captures
 * the match environment and builds the replacement form when applied with no arguments.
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
using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq {
	/// <summary>
	/// Closure atom whose behaviour is fixed at construction by closureid. Every
	/// GenericInternalFunction and GenericPromise it creates names this instance as its
	/// DelayedCallInterface, so the same object later resumes its own partial matches through call.
	/// </summary>
	[System .Serializable()]
	public class RuleClosure3 : ClosureAtom {
		/// <summary>
		/// Accepts an argument list of exactly one element and binds that element to
		/// ExpressionSymbol in a new frame. For example (e) yields a frame with Expression bound to
		/// e, while () or (e f) give the empty stream, which apply treats as an argument mismatch.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolAtoms.ExpressionSymbol, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closureid 1 once the argument is bound; it delegates straight to the
		/// three-rule matcher.
		/// </summary>
		public Flowable EvaluateFirstBranch(Environment env, Globals globals) {
			return EvaluateMatchingRule(env, globals);
		}
		/// <summary>
		/// Reads the expression bound by BindSingleArgument and tries three &amp;call patterns in
		/// order, keeping only the first frame (getHead) of the first non-empty match stream. Each
		/// rule adjoins that frame to env, so the later lookups of Id, Point1, Param1 and the rest
		/// see the matched parts. When no rule matches it returns Compound.nil, which apply passes
		/// back because the argument frame itself was not empty.
		/// </summary>
		public Flowable EvaluateMatchingRule(Environment env, Globals globals) {
			Sexp t = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
			Flowable cframe = null;
			Frame envFrame = PairFrame.nil;
			// Rule 1 matches (&call (&. Id (&id ScaleName)) (&paramlist (&defaultvalue) ...)),
			// where the parameter list holds zero or more argumentless &defaultvalue items. Since
			// the first non-empty rule wins, the order of these tests decides which rewrite
			// applies.
			if(!((cframe = MatchCallHeadStream(t, envFrame, env, globals)) == KStream.theEmptyStream)) {
				// Adjoining the match frame makes Id visible to the lookups below and to the
				// RuleClosure3 created in the same expression, which captures this env.
				env = env.adjoin((Frame)cframe.getHead());
				// Passes LogWasNotUpgraded three things: the ScaleName atom, a rebuilt (&call (&.
				// Id (&id ScaleName)) (&paramlist)) form, and a closure with id 2 whose
				// BuildCallStream later produces the replacement. CompoundSlot02 is built once, on
				// first use, as the one-element list (ScaleName) and is reused afterwards.
				return (env.lookupVariable(SymbolAtoms.LogWasNotUpgradedSymbol)).apply((VbControlAtoms.ScaleName).crossCons((env.lookupVariable(SymbolAtoms.AmpersandCallSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandDotSymbol)).apply((env.lookupVariable(SymbolAtoms.IdSymbol)).crossCons((env.lookupVariable(SymbolAtoms.AmpersandIdSymbol)).apply((VbControlAtoms.CompoundSlot02 != null ? VbControlAtoms.CompoundSlot02 : (VbControlAtoms.CompoundSlot02 = new Compound((VbControlAtoms.ScaleName),Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.AmpersandParamListSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(new RuleClosure3(2, env, globals).crossCons(Compound.nil))),(Flowable)null,globals);
			} else if(!((cframe = TryAlternateFirstRule(t, envFrame, env, globals)) == KStream.theEmptyStream)) {
				// The adjoined frame carries Id, Point1 and Point2 for the rebuilt form and for
				// the id 3 closure.
				env = env.adjoin((Frame)cframe.getHead());
				// Rebuilds the call from the bindings, splicing Point1 and Point2 back in with
				// crossAppend so that each &point gets its original argument list. Trailing
				// &defaultvalue items are not reproduced in this logged form. The id 3 closure
				// later yields the replacement built by BuildExecutionStream.
				return (env.lookupVariable(SymbolAtoms.LogWasNotUpgradedSymbol)).apply((VbControlAtoms.ScaleName).crossCons((env.lookupVariable(SymbolAtoms.AmpersandCallSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandDotSymbol)).apply((env.lookupVariable(SymbolAtoms.IdSymbol)).crossCons((env.lookupVariable(SymbolAtoms.AmpersandIdSymbol)).apply((VbControlAtoms.CompoundSlot02 != null ? VbControlAtoms.CompoundSlot02 : (VbControlAtoms.CompoundSlot02 = new Compound((VbControlAtoms.ScaleName),Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.AmpersandParamListSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandToGsSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandPointSymbol)).apply((env.lookupVariable(SymbolAtoms.Point1Symbol)).crossAppend(Compound.nil),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.AmpersandPointSymbol)).apply((env.lookupVariable(SymbolAtoms.Point2Symbol)).crossAppend(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(new RuleClosure3(3, env, globals).crossCons(Compound.nil))),(Flowable)null,globals);
			} else if(!((cframe = MatchFormTail(t, envFrame, env, globals)) == KStream.theEmptyStream)) {
				// The frame adds Id, Param1, Minus, S, Param2 and F to the environment seen below.
				env = env.adjoin((Frame)cframe.getHead());
				// Param1 and Param2 are spliced around the single Minus item, and F is spliced
				// after the parameter list, so the logged form mirrors the matched call. The id 4
				// closure later builds the BuildSeedStream replacement.
				return (env.lookupVariable(SymbolAtoms.LogWasNotUpgradedSymbol)).apply((VbControlAtoms.ScaleName).crossCons((env.lookupVariable(SymbolAtoms.AmpersandCallSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandDotSymbol)).apply((env.lookupVariable(SymbolAtoms.IdSymbol)).crossCons((env.lookupVariable(SymbolAtoms.AmpersandIdSymbol)).apply((VbControlAtoms.CompoundSlot02 != null ? VbControlAtoms.CompoundSlot02 : (VbControlAtoms.CompoundSlot02 = new Compound((VbControlAtoms.ScaleName),Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.AmpersandParamListSymbol)).apply((env.lookupVariable(SymbolAtoms.Param1Symbol)).crossAppend((env.lookupVariable(SymbolAtoms.MinusSymbol)).crossCons((env.lookupVariable(SymbolAtoms.Param2Symbol)).crossAppend(Compound.nil))),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.FSymbol)).crossAppend(Compound.nil))),(Flowable)null,globals).crossCons(new RuleClosure3(4, env, globals).crossCons(Compound.nil))),(Flowable)null,globals);
			} else {
				// No pattern matched, so Compound.nil goes back through apply unchanged.
				return Compound.nil;
			}
		}
		/// <summary>
		/// Replacement for rule 3, run by an id 4 closure in the environment captured at match
		/// time. It builds a CallNoParen form whose first element is DotKeyword of ArrowRes(Id) and
		/// IdKeyword(ScaleName). That element is followed by ArrowRes of Param1 spliced in with
		/// crossAppend, ArrowRes of Minus as one element, and ArrowRes of Param2 spliced in.
		/// </summary>
		public Flowable BuildSeedStream(Environment env, Globals globals) {
			return (env.lookupVariable(SymbolAtoms.CallNoParenSymbol)).apply((env.lookupVariable(SymbolAtoms.DotKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.ArrowResSymbol)).apply((env.lookupVariable(SymbolAtoms.IdSymbol)).crossCons(Compound.nil),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot02 != null ? VbControlAtoms.CompoundSlot02 : (VbControlAtoms.CompoundSlot02 = new Compound((VbControlAtoms.ScaleName),Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ArrowResSymbol)).apply((env.lookupVariable(SymbolAtoms.Param1Symbol)).crossCons(Compound.nil),(Flowable)null,globals).crossAppend((env.lookupVariable(SymbolAtoms.ArrowResSymbol)).apply((env.lookupVariable(SymbolAtoms.MinusSymbol)).crossCons(Compound.nil),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ArrowResSymbol)).apply((env.lookupVariable(SymbolAtoms.Param2Symbol)).crossCons(Compound.nil),(Flowable)null,globals).crossAppend(Compound.nil)))),(Flowable)null,globals);
		}
		/// <summary>
		/// First step of rule 3: requires the &amp;call functor and hands its argument list on.
		/// </summary>
		public Flowable MatchFormTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCallSymbol)) != null) {
				return ExpandRestForms(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first &amp;call argument as (&amp;. Id (&amp;id ScaleName)). For each frame
		/// that yields, it continues with label 18 on the remaining arguments. An empty argument
		/// list fails at once.
		/// </summary>
		public Flowable ExpandRestForms(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchLeadingKeyword(exp.car, cframe, env, globals);
				// The state array carries the unmatched tail plus env and globals; call receives
				// each frame as arg and casts these back in this order.
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 18, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second &amp;call argument must be a &amp;paramlist form. Every frame from that match
		/// continues with label 17, which binds all remaining &amp;call arguments to F.
		/// </summary>
		public Flowable ProcessRestCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchParamListHead(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 17, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Never fails: F is bound to a segment spanning the whole remaining list. That list may be
		/// empty, so (&amp;call H P) matches with F empty.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// A SegmentAtom running from exp to Compound.nil denotes the entire tail as a range that
		/// the builders can splice back in.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.FSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Requires a &amp;paramlist functor and passes its parameters on to the split search.
		/// </summary>
		public Flowable MatchParamListHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamListSymbol)) != null) {
				return ProcessParamListItems(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the split search with the segment start and the scan position both at the first
		/// parameter.
		/// </summary>
		public Flowable ProcessParamListItems(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CollectSegmentItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches split points of the parameter list. Param1 is bound to a segment running from
		/// iseg up to the current position exp, and at each position EvaluateTailForm tries to read
		/// a &amp;minus item there, with the rest as Param2. For the list (a (&amp;minus s) b), the
		/// attempt at a fails, then the attempt at (&amp;minus s) succeeds with Param1 = a, Minus =
		/// (&amp;minus s) and Param2 = b.
		/// </summary>
		public Flowable CollectSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// tail keeps the frame from before the Param1 binding, so a resumed search can bind a
			// fresh segment instead of sharing this one.
			Frame tail = cframe;
			Flowable last = null;
			// The segment starts empty, its end equal to its start.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Param1Symbol, seg));
			while(!(exp == Compound.nil)) {
				// At the first position that matches, the frames found are returned interleaved
				// with a lazy promise (label 16). That promise restarts the scan one item further
				// on, so later split points are produced only when the stream is forced.
				if(!((last = EvaluateTailForm(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
					return last.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 16, new object[]{exp, iseg, tail, env, globals}));
				}
				exp = exp.cdr;
				// setEnd changes the segment already bound in cframe, so Param1 grows by one item
				// per step without a new binding.
				seg.setEnd(exp);
			}
			// exp is nil here, so EvaluateTailForm returns the empty stream: no parameter was a
			// &minus form and rule 3 fails.
			return EvaluateTailForm(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the item at exp as a &amp;minus form. Each resulting frame goes to label 15,
		/// which binds Param2 to the items after it.
		/// </summary>
		public Flowable EvaluateTailForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = ResolveHeadForm(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 15, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Param2 to the whole remaining list and never fails, so a &amp;minus item in last
		/// position gives an empty Param2.
		/// </summary>
		public Flowable BindTailSegmentFromCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Param2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches one item against (&amp;minus S...). Through label 14 it also binds Minus to the
		/// entire item, so the replacement can pass that item on as one element.
		/// </summary>
		public Flowable ResolveHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable ciframe = null;
			ciframe = MatchOpenFunctor(exp, cframe, env, globals);
			return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 14, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds Minus to the complete &amp;minus item that was just matched, functor included.
		/// </summary>
		public Flowable BindSingleSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.MinusSymbol, exp));
		}
		/// <summary>
		/// Requires a &amp;minus functor; its arguments go to BindOpenSegment.
		/// </summary>
		public Flowable MatchOpenFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandMinusSymbol)) != null) {
				return ParseOpenArguments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ParseOpenArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindOpenSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S takes every argument of the &amp;minus item, including none, so this step cannot fail.
		/// </summary>
		public Flowable BindOpenSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.SSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Requires a &amp;. functor; its arguments go to ReadKeywordArgs.
		/// </summary>
		public Flowable MatchLeadingKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null) {
				return ReadKeywordArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two arguments after &amp;.: the first is bound to Id and the second must
		/// be (&amp;id ScaleName). For example (&amp;. a (&amp;id ScaleName)) succeeds with Id = a,
		/// while (&amp;. a) and (&amp;. a b c) fail.
		/// </summary>
		public Flowable ReadKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool expNil = exp == Compound.nil;
			if(!expNil) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// Re-tests the shortened list, which must now contain exactly one element.
			expNil = exp == Compound.nil || exp.cdr != Compound.nil;
			if(!expNil) {
				return MatchAssignedValue(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires an &amp;id functor; its arguments go to ValidateEmptyTail.
		/// </summary>
		public Flowable MatchAssignedValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol)) != null) {
				return ValidateEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only an &amp;id form whose single argument equals ScaleName by equalp. It
		/// returns the frame unchanged, since nothing new is bound at this step.
		/// </summary>
		public Flowable ValidateEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbControlAtoms.ScaleName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Replacement for rule 2, run by an id 3 closure. It builds CallNoParen with the same
		/// DotKeyword head as the other builders, plus one ArrowRes argument wrapping a rebuilt
		/// (&amp;togs (&amp;point Point1...) (&amp;point Point2...)). Point1 and Point2 are
		/// segments, so crossAppend puts their items back inline inside each &amp;point.
		/// </summary>
		public Flowable BuildExecutionStream(Environment env, Globals globals) {
			return (env.lookupVariable(SymbolAtoms.CallNoParenSymbol)).apply((env.lookupVariable(SymbolAtoms.DotKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.ArrowResSymbol)).apply((env.lookupVariable(SymbolAtoms.IdSymbol)).crossCons(Compound.nil),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot02 != null ? VbControlAtoms.CompoundSlot02 : (VbControlAtoms.CompoundSlot02 = new Compound((VbControlAtoms.ScaleName),Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ArrowResSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandToGsSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandPointSymbol)).apply((env.lookupVariable(SymbolAtoms.Point1Symbol)).crossAppend(Compound.nil),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.AmpersandPointSymbol)).apply((env.lookupVariable(SymbolAtoms.Point2Symbol)).crossAppend(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
		}
		/// <summary>
		/// First step of rule 2: requires the &amp;call functor on the bound expression.
		/// </summary>
		public Flowable TryAlternateFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCallSymbol)) != null) {
				return ProcessFirstArgument(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the (&amp;. Id (&amp;id ScaleName)) head through MatchCallHead. Label 13 then
		/// requires exactly one further &amp;call argument.
		/// </summary>
		public Flowable ProcessFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchCallHead(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 13, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must remain; (p) passes, while () and (p q) fail.
		/// </summary>
		public Flowable CheckSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchSymbolHead(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The remaining &amp;call argument must be a &amp;paramlist form.
		/// </summary>
		public Flowable MatchSymbolHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamListSymbol)) != null) {
				return ProcessArgumentList(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The parameter list must start with a &amp;togs item. Label 12 then checks every later
		/// parameter.
		/// </summary>
		public Flowable ProcessArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchSequenceHead(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 12, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the default-value loop with the whole remaining parameter list.
		/// </summary>
		public Flowable ProcessFormList(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ProcessSequenceLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the remaining parameters, each of which must be an argumentless &amp;defaultvalue
		/// form; an empty list passes at once. A singleton result just updates the frame and loops.
		/// A result with several frames continues through flatmap with label 11 from the next item.
		/// A failing item makes SequenceFinished see a non-nil exp and return the empty stream.
		/// </summary>
		public Flowable ProcessSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable last = null;
			Frame frame = cframe;
			while(!(exp == Compound.nil)) {
				if(!((last = EvaluateSequenceItem(exp.car, frame, env, globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if(last.isSingletonStream()) {
						frame = (Frame)last.getHead();
					} else {
						// exp was already advanced, so the resumed loop starts at the item after
						// the one that produced several frames.
						return last.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 11, new object[]{exp, iseg, env, globals}));
					}
				} else {
					return SequenceFinished(exp, cframe, env, globals);
				}
			}
			// exp is nil here, so the frame passed in is returned; the items bind nothing, so no
			// bindings from the loop are lost.
			return SequenceFinished(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each item of the loop is matched as an argumentless &amp;defaultvalue form.
		/// </summary>
		public Flowable EvaluateSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchEmptyMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the whole list was consumed.
		/// </summary>
		public Flowable SequenceFinished(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only an &amp;defaultvalue form with no arguments: (&amp;defaultvalue) passes and
		/// (&amp;defaultvalue x) fails.
		/// </summary>
		public Flowable MatchEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDefaultValueSymbol)) != null) {
				return CheckSequenceEnd(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// &amp;togs must hold exactly two items: the first must be a &amp;point form, and label 10
		/// then checks that exactly one more item follows.
		/// </summary>
		public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandToGsSymbol)) != null) {
				return ProcessTermList(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessTermList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchTermFunctor(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 10, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The single item left in &amp;togs must be the second &amp;point form.
		/// </summary>
		public Flowable CheckSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchTermSymbol(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second &amp;point form; its arguments, however many, become Point2.
		/// </summary>
		public Flowable MatchTermSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandPointSymbol)) != null) {
				return ProcessTermTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessTermTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTermSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Point2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// First &amp;point form; Point1 is bound to its whole argument list.
		/// </summary>
		public Flowable MatchTermFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandPointSymbol)) != null) {
				return ProcessTermArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessTermArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindCollectedTerms(exp, exp, cframe, env, globals);
		}
		public Flowable BindCollectedTerms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Point1Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Rule 2's copy of the (&amp;. Id (&amp;id ScaleName)) check, with the same effect as
		/// MatchLeadingKeyword and MatchCallArgument.
		/// </summary>
		public Flowable MatchCallHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null) {
				return ProcessCallArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Id to the first argument of &amp;. and then requires exactly one further argument.
		/// </summary>
		public Flowable ProcessCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool expNil = exp == Compound.nil;
			if(!expNil) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			expNil = exp == Compound.nil || exp.cdr != Compound.nil;
			if(!expNil) {
				return MatchCallBody(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol)) != null) {
				return ValidateCallArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The frame comes back unchanged only when the &amp;id form holds exactly ScaleName.
		/// </summary>
		public Flowable ValidateCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbControlAtoms.ScaleName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Replacement for rule 1, run by an id 2 closure. It builds CallNoParen with only the
		/// DotKeyword head made from ArrowRes(Id) and IdKeyword(ScaleName), so the parameter list
		/// is left out.
		/// </summary>
		public Flowable BuildCallStream(Environment env, Globals globals) {
			return (env.lookupVariable(SymbolAtoms.CallNoParenSymbol)).apply((env.lookupVariable(SymbolAtoms.DotKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.ArrowResSymbol)).apply((env.lookupVariable(SymbolAtoms.IdSymbol)).crossCons(Compound.nil),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot02 != null ? VbControlAtoms.CompoundSlot02 : (VbControlAtoms.CompoundSlot02 = new Compound((VbControlAtoms.ScaleName),Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals);
		}
		/// <summary>
		/// First step of rule 1: requires the &amp;call functor on the bound expression.
		/// </summary>
		public Flowable MatchCallHeadStream(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCallSymbol)) != null) {
				return ProcessCallForms(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first &amp;call argument as (&amp;. Id (&amp;id ScaleName)). Label 9 then
		/// needs exactly one more argument.
		/// </summary>
		public Flowable ProcessCallForms(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchCallArgument(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The single argument left must be the &amp;paramlist form.
		/// </summary>
		public Flowable CheckCallSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchFirstCall(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires &amp;paramlist and passes its parameters to the default-value loop.
		/// </summary>
		public Flowable MatchFirstCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamListSymbol)) != null) {
				return ProcessCallTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessCallTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CollectCallForms(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rule 1's copy of the default-value loop. Every parameter must be an argumentless
		/// &amp;defaultvalue, and several frames from one item resume through label 8 from the next
		/// item.
		/// </summary>
		public Flowable CollectCallForms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable last = null;
			Frame frame = cframe;
			while(!(exp == Compound.nil)) {
				if(!((last = EvaluateCallItem(exp.car, frame, env, globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if(last.isSingletonStream()) {
						frame = (Frame)last.getHead();
					} else {
						// The resumed call receives each frame as arg, and its loop continues with
						// exp already past the current item.
						return last.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[]{exp, iseg, env, globals}));
					}
				} else {
					return CallFormsFinished(exp, cframe, env, globals);
				}
			}
			// Reached with exp nil, so the frame passed in is returned; the items add no bindings.
			return CallFormsFinished(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each parameter is tested as an argumentless &amp;defaultvalue form.
		/// </summary>
		public Flowable EvaluateCallItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchCallEnd(exp, cframe, env, globals);
		}
		public Flowable CallFormsFinished(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only (&amp;defaultvalue) with an empty argument list.
		/// </summary>
		public Flowable MatchCallEnd(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDefaultValueSymbol)) != null) {
				return CheckCallEndState(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckCallEndState(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 1's (&amp;. Id ...) check on the first &amp;call argument.
		/// </summary>
		public Flowable MatchCallArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null) {
				return BindCallArgument(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments after &amp;.: Id, then a form that MatchCallRest requires to be
		/// (&amp;id ScaleName).
		/// </summary>
		public Flowable BindCallArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool expNil = exp == Compound.nil;
			if(!expNil) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			expNil = exp == Compound.nil || exp.cdr != Compound.nil;
			if(!expNil) {
				return MatchCallRest(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol)) != null) {
				return ValidateCallRest(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the frame only when the &amp;id form's sole argument equals ScaleName.
		/// </summary>
		public Flowable ValidateCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbControlAtoms.ScaleName))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-argument check as BindSingleArgument, used for closureid 0.
		/// </summary>
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolAtoms.ExpressionSymbol, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closureid 0 once the argument is bound.
		/// </summary>
		public Flowable RunSecondRule(Environment env, Globals globals) {
			return ExecuteMainRule(env, globals);
		}
		/// <summary>
		/// Tries two &amp;call patterns on the bound expression. Both bind X, Y, X1, Y1, X2, Y2,
		/// Color and T and produce the same output, so they differ only in how the two points are
		/// written. When neither matches it returns Compound.nil.
		/// </summary>
		public Flowable ExecuteMainRule(Environment env, Globals globals) {
			Sexp t = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
			Flowable cframe = null;
			Frame envFrame = PairFrame.nil;
			// First pattern: (&call (&. X Y) (&paramlist (&togs (&point X1 Y1) (&point X2 Y2))
			// Color) T...), with every &., &point and &togs form holding exactly two items.
			if(!((cframe = MatchTwoArgForm(t, envFrame, env, globals)) == KStream.theEmptyStream)) {
				// The adjoined frame makes X, X1, Y1, X2, Y2 and Color visible to the lookups
				// below.
				env = env.adjoin((Frame)cframe.getHead());
				// Applies the callable that MUtils.the_sexecuting gives for ScMethodCallSymbol and
				// the Helpers variable. Its arguments are ControlHelperName, LineName and
				// ArrowRes(X), then X1, Y1, X2 and Y2, each forced to &single and passed through
				// the X or Y twips-to-pixels literal via FuncallKeyword, and finally Color forced
				// to &long. CompoundSlot70 and CompoundSlot69 are one-element lists built on first
				// use and then reused.
				return (MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol))).apply((VbControlAtoms.ControlHelperName).crossCons((VbControlAtoms.LineName).crossCons((env.lookupVariable(SymbolAtoms.ArrowResSymbol)).apply((env.lookupVariable(SymbolAtoms.XSymbol)).crossCons(Compound.nil),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot70 != null ? VbControlAtoms.CompoundSlot70 : (VbControlAtoms.CompoundSlot70 = new Compound((VbControlAtoms.TwipsToPixelsXLiteral),Compound.nil))),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.X1Symbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot69 != null ? VbControlAtoms.CompoundSlot69 : (VbControlAtoms.CompoundSlot69 = new Compound((VbControlAtoms.TwipsToPixelsYLiteral),Compound.nil))),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.Y1Symbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot70 != null ? VbControlAtoms.CompoundSlot70 : (VbControlAtoms.CompoundSlot70 = new Compound((VbControlAtoms.TwipsToPixelsXLiteral),Compound.nil))),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.X2Symbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot69 != null ? VbControlAtoms.CompoundSlot69 : (VbControlAtoms.CompoundSlot69 = new Compound((VbControlAtoms.TwipsToPixelsYLiteral),Compound.nil))),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.Y2Symbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandLongSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ColorSymbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)))))))),(Flowable)null,globals);
			} else if(!((cframe = MatchQuotedSexp(t, envFrame, env, globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame)cframe.getHead());
				// Same output as the first branch, built from the bindings of the &pointgs form.
				return (MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol))).apply((VbControlAtoms.ControlHelperName).crossCons((VbControlAtoms.LineName).crossCons((env.lookupVariable(SymbolAtoms.ArrowResSymbol)).apply((env.lookupVariable(SymbolAtoms.XSymbol)).crossCons(Compound.nil),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot70 != null ? VbControlAtoms.CompoundSlot70 : (VbControlAtoms.CompoundSlot70 = new Compound((VbControlAtoms.TwipsToPixelsXLiteral),Compound.nil))),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.X1Symbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot69 != null ? VbControlAtoms.CompoundSlot69 : (VbControlAtoms.CompoundSlot69 = new Compound((VbControlAtoms.TwipsToPixelsYLiteral),Compound.nil))),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.Y1Symbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot70 != null ? VbControlAtoms.CompoundSlot70 : (VbControlAtoms.CompoundSlot70 = new Compound((VbControlAtoms.TwipsToPixelsXLiteral),Compound.nil))),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.X2Symbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol)).apply((env.lookupVariable(SymbolAtoms.IdKeywordSymbol)).apply((VbControlAtoms.CompoundSlot69 != null ? VbControlAtoms.CompoundSlot69 : (VbControlAtoms.CompoundSlot69 = new Compound((VbControlAtoms.TwipsToPixelsYLiteral),Compound.nil))),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.Y2Symbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ForceTypeSymbol)).apply((env.lookupVariable(SymbolAtoms.AmpersandLongSymbol)).apply(Compound.nil,(Flowable)null,globals).crossCons((env.lookupVariable(SymbolAtoms.ColorSymbol)).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)))))))),(Flowable)null,globals);
			} else {
				// Neither pattern matched; apply returns this Compound.nil as the result.
				return Compound.nil;
			}
		}
		/// <summary>
		/// First step of the &amp;pointgs pattern: requires the &amp;call functor.
		/// </summary>
		public Flowable MatchQuotedSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCallSymbol)) != null) {
				return ProcessQuotedList(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The &amp;. form must have exactly two arguments, bound to X and Y. Label 7 then matches
		/// the next &amp;call argument.
		/// </summary>
		public Flowable ProcessQuotedList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchQuoteTerm(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// That argument must be a &amp;paramlist form. Label 6 binds every later &amp;call
		/// argument to T.
		/// </summary>
		public Flowable ProcessQuoteList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchQuoteFunctor(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds T to the rest of the &amp;call arguments; this step cannot fail.
		/// </summary>
		public Flowable BindQuoteSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindQuoteSegmentCompound(exp, exp, cframe, env, globals);
		}
		public Flowable BindQuoteSegmentCompound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.TSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Requires a &amp;paramlist functor and passes its parameters on.
		/// </summary>
		public Flowable MatchQuoteFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamListSymbol)) != null) {
				return ProcessQuoteArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first parameter must be (&amp;pointgs X1 Y1). Label 5 goes on with the remaining
		/// parameters.
		/// </summary>
		public Flowable ProcessQuoteArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchQuoteBody(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second parameter must be (&amp;pointgs X2 Y2). Label 4 then needs exactly one
		/// parameter left, which becomes Color.
		/// </summary>
		public Flowable ProcessQuoteArgsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchQuoteItem(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining element, bound to Color: (c) succeeds, while () and (c d) fail.
		/// </summary>
		public Flowable BindColorArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ColorSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires an &amp;pointgs functor for the second point.
		/// </summary>
		public Flowable MatchQuoteItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandPointGsSymbol)) != null) {
				return BindQuoteTwoArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Length() == 2 demands exactly two arguments: (&amp;pointgs 10 20) binds X2 = 10 and Y2 =
		/// 20, while one or three arguments fail.
		/// </summary>
		public Flowable BindQuoteTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X2Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Y2Symbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires an &amp;pointgs functor for the first point.
		/// </summary>
		public Flowable MatchQuoteBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandPointGsSymbol)) != null) {
				return BindQuoteTwoArgsTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-argument rule as the second point, binding X1 and Y1 instead.
		/// </summary>
		public Flowable BindQuoteTwoArgsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X1Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Y1Symbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the &amp;. functor that leads the &amp;call arguments.
		/// </summary>
		public Flowable MatchQuoteTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null) {
				return BindQuoteTerm(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments: the first becomes X and the second Y.
		/// </summary>
		public Flowable BindQuoteTerm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First step of the &amp;togs pattern: requires the &amp;call functor.
		/// </summary>
		public Flowable MatchTwoArgForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCallSymbol)) != null) {
				return ProcessTwoArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches (&amp;. X Y) with exactly two arguments. Label 3 continues with the remaining
		/// &amp;call arguments.
		/// </summary>
		public Flowable ProcessTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchTwoArgHead(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The next argument must be &amp;paramlist. Label 2 binds whatever follows it to T.
		/// </summary>
		public Flowable ProcessMultiple(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchTwoArgFunctor(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds T to the rest of the &amp;call arguments; this step cannot fail.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentRestCompound(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentRestCompound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.TSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Requires a &amp;paramlist functor and passes its parameters on.
		/// </summary>
		public Flowable MatchTwoArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamListSymbol)) != null) {
				return ProcessTwoArgList(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first parameter must be &amp;togs. Label 1 then needs exactly one more parameter,
		/// bound to Color.
		/// </summary>
		public Flowable ProcessTwoArgList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchFirstArg(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element remains and becomes Color; otherwise the match fails.
		/// </summary>
		public Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ColorSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires a &amp;togs functor and passes its two items on.
		/// </summary>
		public Flowable MatchFirstArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandToGsSymbol)) != null) {
				return ProcessFirstArgList(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// &amp;togs must start with (&amp;point X1 Y1). Label 0 then requires exactly one more
		/// item.
		/// </summary>
		public Flowable ProcessFirstArgList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				Flowable ciframe;
				ciframe = MatchIndexedFunctor(exp.car, cframe, env, globals);
				return ciframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one item must follow the first &amp;point, and it is matched as (&amp;point X2
		/// Y2).
		/// </summary>
		public Flowable CheckFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchIndexedHead(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchIndexedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandPointSymbol)) != null) {
				return BindIndexedArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two arguments exactly; (&amp;point 5 7) gives X2 = 5 and Y2 = 7.
		/// </summary>
		public Flowable BindIndexedArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X2Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Y2Symbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchIndexedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandPointSymbol)) != null) {
				return ProcessIndexedArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two arguments exactly, bound to X1 and Y1.
		/// </summary>
		public Flowable ProcessIndexedArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X1Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Y1Symbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the &amp;. functor for the X and Y pair.
		/// </summary>
		public Flowable MatchTwoArgHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null) {
				return BindTwoArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two arguments exactly, bound to X and Y.
		/// </summary>
		public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes a suspended match step. Each label is the number given to a
		/// GenericInternalFunction or GenericPromise created above, state holds what that creator
		/// captured, and arg is the frame the previous step produced. Label 16 comes from a promise
		/// and takes its frame from state instead of arg. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable returnValue = null;
			switch(label) {
				case 18:
				returnValue = ProcessRestCompound((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 17:
				returnValue = BindRemainingSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 16:
				// state[0] is the position already tried, so .cdr resumes the split search at the
				// next one. state[2] is the frame from before Param1 was bound.
				returnValue = CollectSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
				case 15:
				returnValue = BindTailSegmentFromCompound((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 14:
				returnValue = BindSingleSexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 13:
				returnValue = CheckSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 12:
				returnValue = ProcessFormList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 11:
				returnValue = ProcessSequenceLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
				case 10:
				returnValue = CheckSingleTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 9:
				returnValue = CheckCallSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 8:
				returnValue = CollectCallForms((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
				case 7:
				returnValue = ProcessQuoteList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 6:
				returnValue = BindQuoteSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 5:
				returnValue = ProcessQuoteArgsTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 4:
				returnValue = BindColorArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 3:
				returnValue = ProcessMultiple((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 2:
				returnValue = BindSegmentRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 1:
				returnValue = BindSingleArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 0:
				returnValue = CheckFirstArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				default:
				break;
			}
			return returnValue;
		}
		/// <summary>
		/// Selects the behaviour in apply: ids 0 and 1 match one argument against the two rule
		/// families, and ids 2 to 4 build replacements from no arguments.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env goes to the base ClosureAtom, and apply later reads it
		/// as env.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. An argument list of the wrong shape leaves frame as
		/// theEmptyStream, and the final block answers that case according to exp. A right-shaped
		/// argument list gives whatever the rule or builder returns, including Compound.nil.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable returnValue = null;
			Flowable frame = null;
			switch(closureid) {
				case 4:
				// Builder closures take no arguments. They run in env adjoined with an empty
				// frame, so the bindings captured when the rule matched are still found by lookup.
				if(args == Compound.nil) {
					frame = PairFrame.nil;
					returnValue = BuildSeedStream(env.adjoin((Frame)frame.getHead()), globals);
				} else {
					frame = KStream.theEmptyStream;
				}
				break;
				case 3:
				if(args == Compound.nil) {
					frame = PairFrame.nil;
					returnValue = BuildExecutionStream(env.adjoin((Frame)frame.getHead()), globals);
				} else {
					frame = KStream.theEmptyStream;
				}
				break;
				case 2:
				if(args == Compound.nil) {
					frame = PairFrame.nil;
					returnValue = BuildCallStream(env.adjoin((Frame)frame.getHead()), globals);
				} else {
					frame = KStream.theEmptyStream;
				}
				break;
				case 1:
				// Id 1: a single argument runs the three-rule matcher.
				if(!((frame = BindSingleArgument(args, env, globals)) == KStream.theEmptyStream)) {
					returnValue = EvaluateFirstBranch(env.adjoin((Frame)frame.getHead()), globals);
				}
				break;
				case 0:
				// Id 0: a single argument runs the two coordinate rules.
				if(!((frame = MatchSingleArg(args, env, globals)) == KStream.theEmptyStream)) {
					returnValue = RunSecondRule(env.adjoin((Frame)frame.getHead()), globals);
				}
				break;
				default:
				break;
			}
			// Handles a mismatched argument list. If exp equals CallXOperatorSymbol the result is
			// the empty stream, any other symbol atom is returned itself, and anything else raises
			// OutOfTheLanguageException. An unknown closureid leaves frame null, skips this block
			// and returns null.
			if(frame == KStream.theEmptyStream) {
				if(exp == SymbolAtoms.CallXOperatorSymbol) {
					returnValue = KStream.theEmptyStream;
				} else if(exp is SymbolAtom) {
					returnValue = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Copies the closure into another environment with the same closureid. Passing null for
		/// globals has no effect, because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure3(closureid, env, null);
		}
	}
}
