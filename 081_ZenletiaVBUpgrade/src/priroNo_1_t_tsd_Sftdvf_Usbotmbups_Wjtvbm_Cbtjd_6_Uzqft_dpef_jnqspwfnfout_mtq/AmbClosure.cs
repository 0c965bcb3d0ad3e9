/*
 * Sorts style elements into four segment accumulators, Button, Icon, Defbutton and Msgbox, and
 * then builds one segment from the accumulators that were filled. SolveAssignment defines the
 * accumulators in the environment, normalizes Style, and maps a new AmbClosure(4, ...) over it.
 * EvaluateBody stores a value in AStyle, and TryAlternatives runs it through a fixed sequence of
 * pattern matchers, consing its converted form onto the accumulator of the first matcher that
 * succeeds. Every matcher returns the incoming frame as a single solution, or
 * KStream.theEmptyStream for failure. Some matchers are interleaved with a GenericPromise so that
 * further alternatives are produced lazily.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    [Serializable]
	public partial class AmbClosure : ClosureAtom{
		
		/// <summary>
		/// Binds the single argument to Style in a fresh frame. The test passes exactly when exp is
		/// non-nil and its cdr is nil, so nil or a list of two or more elements returns the empty
		/// stream, meaning no match.
		/// </summary>
		public Flowable BuildFirstBindingFrame(Compound exp, Environment env, Globals globals) {
			Frame framing = PairFrame.nil;
			if(!( exp == Compound.nil || exp.cdr != Compound.nil)){
				framing = framing.addBinding(new Binding(SymbolCatalog.Style,(Flowable)exp.car));
				return framing;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveAssignment(Environment env, Globals globals) {
			// Each accumulator starts as Segment applied to no arguments. These definitions must
			// come before the map below, because TryAlternatives reads and replaces these
			// variables while the map runs.
			env.defineVariable(SymbolCatalog.Button,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.Icon,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.Defbutton,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.Msgbox,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)).forceAllSolutions();
			// Style is replaced by its CiMsgboxProcessStyle form before it is mapped, so the
			// elements come from the processed value.
			env.setVariable(SymbolCatalog.Style,env.lookupVariable(SymbolCatalog.CiMsgboxProcessStyle).apply((env.lookupVariable(SymbolCatalog.Style)).crossCons(Compound.nil),null,globals)).forceAllSolutions();
			// The map's own result is discarded; only its updates to the four accumulators matter
			// afterwards.
			env.lookupVariable(SymbolCatalog.MapSegment).apply(new AmbClosure(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Style).crossCons(Compound.nil)),null,globals).forceAllSolutions();
			// (X != FALSE ? FALSE : TRUE) negates the emptiness test, so this branch runs when
			// Msgbox is non-empty. The tests run from the last accumulator to the first, so the
			// result keeps every part up to the last non-empty one. For example, if Button and
			// Defbutton are filled but Icon and Msgbox are empty, the Defbutton test passes first
			// and the segment holds Button, an empty Icon, and Defbutton.
			if((( env.lookupVariable(SymbolCatalog.EmptySegmentQ).apply((env.lookupVariable(SymbolCatalog.Msgbox)).crossCons(Compound.nil),null,globals).getHead()) != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE){
				// Each part passes through its own CiMsgbox converter, and the converted parts go
				// to Segment in the fixed order Button, Icon, Defbutton, Msgbox.
				return env.lookupVariable(SymbolCatalog.Segment).apply(((env.lookupVariable(SymbolCatalog.CiMsgboxButton)).apply((env.lookupVariable(SymbolCatalog.Button)).crossCons(Compound.nil),null,globals)).crossCons(((env.lookupVariable(SymbolCatalog.CiMsgboxIcon)).apply((env.lookupVariable(SymbolCatalog.Icon)).crossCons(Compound.nil),null,globals)).crossCons(((env.lookupVariable(SymbolCatalog.CiMsgboxDefbutton)).apply((env.lookupVariable(SymbolCatalog.Defbutton)).crossCons(Compound.nil),null,globals)).crossCons(((env.lookupVariable(SymbolCatalog.CiMsgboxMsgbox)).apply((env.lookupVariable(SymbolCatalog.Msgbox)).crossCons(Compound.nil),null,globals)).crossCons(Compound.nil)))),null,globals);
			}
			else {
				if((( env.lookupVariable(SymbolCatalog.EmptySegmentQ).apply((env.lookupVariable(SymbolCatalog.Defbutton)).crossCons(Compound.nil),null,globals).getHead()) != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE){
					return env.lookupVariable(SymbolCatalog.Segment).apply(((env.lookupVariable(SymbolCatalog.CiMsgboxButton)).apply((env.lookupVariable(SymbolCatalog.Button)).crossCons(Compound.nil),null,globals)).crossCons(((env.lookupVariable(SymbolCatalog.CiMsgboxIcon)).apply((env.lookupVariable(SymbolCatalog.Icon)).crossCons(Compound.nil),null,globals)).crossCons(((env.lookupVariable(SymbolCatalog.CiMsgboxDefbutton)).apply((env.lookupVariable(SymbolCatalog.Defbutton)).crossCons(Compound.nil),null,globals)).crossCons(Compound.nil))),null,globals);
				}
				else {
					if((( env.lookupVariable(SymbolCatalog.EmptySegmentQ).apply((env.lookupVariable(SymbolCatalog.Icon)).crossCons(Compound.nil),null,globals).getHead()) != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE){
						return env.lookupVariable(SymbolCatalog.Segment).apply(((env.lookupVariable(SymbolCatalog.CiMsgboxButton)).apply((env.lookupVariable(SymbolCatalog.Button)).crossCons(Compound.nil),null,globals)).crossCons(((env.lookupVariable(SymbolCatalog.CiMsgboxIcon)).apply((env.lookupVariable(SymbolCatalog.Icon)).crossCons(Compound.nil),null,globals)).crossCons(Compound.nil)),null,globals);
					}
					else {
						if((( env.lookupVariable(SymbolCatalog.EmptySegmentQ).apply((env.lookupVariable(SymbolCatalog.Button)).crossCons(Compound.nil),null,globals).getHead()) != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE){
							return env.lookupVariable(SymbolCatalog.Segment).apply(((env.lookupVariable(SymbolCatalog.CiMsgboxButton)).apply((env.lookupVariable(SymbolCatalog.Button)).crossCons(Compound.nil),null,globals)).crossCons(Compound.nil),null,globals);
						}
						else {
							// When all four accumulators are empty, this conditional on the head
							// of Globals.TRUE selects Segment with no arguments and otherwise
							// yields FALSE.
							return (( Globals.TRUE.getHead()) == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same shape as BuildFirstBindingFrame, but the single argument is bound to AStyle instead
		/// of Style.
		/// </summary>
		public Flowable BuildSecondBindingFrame(Compound exp, Environment env, Globals globals) {
			Frame aframe = PairFrame.nil;
			if(!( exp == Compound.nil || exp.cdr != Compound.nil)){
				aframe = aframe.addBinding(new Binding(SymbolCatalog.AStyle,(Flowable)exp.car));
				return aframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateBody(Environment env, Globals globals) {
			// TryAlternatives reads the element only through AStyle, so AStyle must be set first.
			env.setVariable(SymbolCatalog.AStyle,this.Evaluate(env,globals)).forceAllSolutions();
			return this.TryAlternatives(env,globals);
		}
		
		/// <summary>
		/// Tries the matchers in a fixed order and acts on the first one whose stream is non-empty.
		/// Reordering these branches changes which accumulator an element that matches several
		/// patterns lands in.
		/// </summary>
		public Flowable TryAlternatives(Environment env, Globals globals) {
			// Despite its name, frame holds the expression being matched. Every matcher starts
			// from the empty frame aframe.
			Sexp frame = env.lookupVariable(SymbolCatalog.AStyle).getHead();
			Flowable framing = null;
			Frame aframe = PairFrame.nil;
			// A match here returns nil without touching any accumulator, so the element is dropped
			// before the later patterns are tried.
			if(!(( framing = InterleaveWithPromise(frame,aframe,env,globals)) == KStream.theEmptyStream)){
				return Compound.nil;
			}
			else {
				if(!(( framing = InterleaveDeferredThree(frame,aframe,env,globals)) == KStream.theEmptyStream)){
					// Only the first solution's frame is adjoined, which makes any bindings the
					// matcher produced visible to the update below.
					env=env.adjoin((Frame)framing.getHead());
					// ConsSegment puts the converted element in front of the current Button
					// segment, and the stored result is also returned.
					return env.setVariable(SymbolCatalog.Button,env.lookupVariable(SymbolCatalog.ConsSegment).apply((((env.lookupVariable(SymbolCatalog.CiMsgboxButtonToRes))).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(SymbolCatalog.Button).crossCons(Compound.nil)),null,globals));
				}
				else {
					if(!(( framing = InterleaveDeferredTwo(frame,aframe,env,globals)) == KStream.theEmptyStream)){
						env=env.adjoin((Frame)framing.getHead());
						return env.setVariable(SymbolCatalog.Icon,env.lookupVariable(SymbolCatalog.ConsSegment).apply((((env.lookupVariable(SymbolCatalog.CiMsgboxIconToRes))).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(SymbolCatalog.Icon).crossCons(Compound.nil)),null,globals));
					}
					else {
						if(!(( framing = InterleaveDeferredOne(frame,aframe,env,globals)) == KStream.theEmptyStream)){
							env=env.adjoin((Frame)framing.getHead());
							return env.setVariable(SymbolCatalog.Defbutton,env.lookupVariable(SymbolCatalog.ConsSegment).apply((((env.lookupVariable(SymbolCatalog.CiMsgboxDefbuttonToRes))).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(SymbolCatalog.Defbutton).crossCons(Compound.nil)),null,globals));
						}
						else {
							if(!(( framing = InterleaveAlternativeB(frame,aframe,env,globals)) == KStream.theEmptyStream)){
								env=env.adjoin((Frame)framing.getHead());
								return env.setVariable(SymbolCatalog.Msgbox,env.lookupVariable(SymbolCatalog.ConsSegment).apply((((env.lookupVariable(SymbolCatalog.CiMsgboxMsgboxToRes))).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(SymbolCatalog.Msgbox).crossCons(Compound.nil)),null,globals));
							}
							else {
								if(!(( framing = InterleaveAlternative(frame,aframe,env,globals)) == KStream.theEmptyStream)){
									env=env.adjoin((Frame)framing.getHead());
									// This last pattern converts the element with the button
									// converter but stores it nowhere; the value is only returned.
									return env.lookupVariable(SymbolCatalog.CiMsgboxButtonToRes).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Compound.nil),null,globals);
								}
								else {
									// No pattern matched, so the element contributes nil.
									framing = PairFrame.nil;
									return Compound.nil;
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Produces the solutions of the ApplicationModal pattern, interleaved with a promise for
		/// call index 72.
		/// </summary>
		public Flowable InterleaveAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The promise keeps the frame as it was on entry, so the deferred alternative starts
			// from the same bindings as the immediate match.
			Frame savedFrame = cframe;
			Flowable framing = null;
			framing = MatchSymbolFormArguments(exp,cframe,env,globals);
			Flowable result;
			AmbClosure closure = this;
			int callIndex = 72;
			// The captured arguments are in the same order as this method's parameters: exp,
			// frame, env, globals.
			Object[] callArguments = new Object[]{exp, savedFrame, env, globals};
			result = framing.interleave(new GenericPromise(closure, callIndex, callArguments));
			return result;
		}
		
		/// <summary>
		/// Succeeds, returning cframe unchanged, only for an AmpId form whose single argument
		/// equals VbNameMappings.VbSystemModalName.
		/// </summary>
		public Flowable EvaluateForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchFormArguments(exp, cframe, env, globals);
		}
		
		public Flowable MatchFormArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// When the functor check returns an expression, exp is reassigned to it and its
			// argument list (the cdr) is matched; otherwise the match fails.
			if(( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null){
				return this.MatchFirstSymbolArgument((exp as Compound).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument that is equalp to the SystemModal name. On success the
		/// frame comes back as a one-solution result with no new bindings.
		/// </summary>
		public Flowable MatchFirstSymbolArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!( exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbNameMappings.VbSystemModalName))){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same as MatchFormArguments but dispatches to the ApplicationModal argument check.
		/// </summary>
		public Flowable MatchSymbolFormArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null){
				return this.MatchSecondSymbolArgument((exp as Compound).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSecondSymbolArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one argument, equalp to VbApplicationModalName, or the match fails.
			if(!( exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbNameMappings.VbApplicationModalName))){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Interleaves DispatchToCharlie's solutions with a lazily evaluated promise for call index
		/// 71, which is built from the entry frame.
		/// </summary>
		public Flowable InterleaveAlternativeB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame savedFrame = cframe;
			Flowable framing = null;
			framing = DispatchToCharlie(exp,cframe,env,globals);
			Flowable result;
			AmbClosure closure = this;
			int callIndex = 71;
			Object[] callArguments = new Object[]{exp, savedFrame, env, globals};
			result = framing.interleave(new GenericPromise(closure, callIndex, callArguments));
			return result;
		}
		
		/// <summary>
		/// Entry point for the HelpButton pattern, forwarding unchanged to MatchFormThirdArguments.
		/// </summary>
		public Flowable DelegateToFormMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchFormThirdArguments(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Forwards unchanged to MatchFourthFormArguments.
		/// </summary>
		public Flowable DelegateToFormMatchB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchFourthFormArguments(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Forwards unchanged to DispatchToBravo.
		/// </summary>
		public Flowable DelegateToFormMatchC(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.DispatchToBravo(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Checks for the AmpId functor, then tests its argument list against the HelpButton name.
		/// </summary>
		public Flowable MatchFormThirdArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null){
				return this.MatchThirdSymbolArgument((exp as Compound).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchThirdSymbolArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one argument, equalp to VbMsgBoxHelpButtonName, or the match fails.
			if(!( exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbNameMappings.VbMsgBoxHelpButtonName))){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for the AmpId functor and passes its argument list to MatchTagAlpha; any other
		/// form yields the empty stream.
		/// </summary>
		public Flowable MatchFourthFormArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null){
				return this.MatchTagAlpha((exp as Compound).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
	}
	
}
