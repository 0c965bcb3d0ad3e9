/*
 * Rewrites code held in the environment and builds event-handler definitions. FindMatches takes
 * the head of Code, and when MatchExpression accepts it as a Seq compound, BindSegment binds its
 * arguments as Rest and ProcessClauses rebuilds the code; otherwise Code is returned unchanged.
 * Evaluate derives a handler name from the component's type, and ExecuteRules defines one handler
 * from the I-th handler and event parameters, using MatchTail for the event name. The methods
 * share state only through the Environment, since each step defines variables that later steps
 * look up by symbol, so definition order matters. A test counts as true whenever an applied
 * result's head is not Globals.FALSE.
 */
using System;
using System.Data;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime;

	
	
	public partial class FlatmapClosure : ClosureAtom {
    
		/// <summary>
		/// TypeCompleteName comes from TheComponentId through GetTypeName,
		/// RemoveControlArrayFromType and GetCompleteName, the first and last bound to SymbolTable
		/// by MUtils.the_sexecuting. InterfaceType reads TypeCompleteName, so it must be defined
		/// after it. NewEventHandlerName is EmptyValue when InterfaceType tests null. When
		/// IsTypeCompleteNameToActiveX gives FALSE it is TypeCompleteName + MemberSeparator +
		/// NewEventNameText + EventHandlerSuffix. Otherwise it is the interface's complete name +
		/// NameSeparator + TheEventName + HandlerSuffix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Sexp) env.defineVariable(Symbols.TypeCompleteName, MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply((env.lookupVariable(Symbols.RemoveControlArrayFromType)).apply((MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply((env.lookupVariable(Symbols.TheComponentId)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.InterfaceType, (env.lookupVariable(Symbols.GetEventInterfaceType)).apply(((env.lookupVariable(Symbols.TypeCompleteName)).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.NewEventHandlerName, (env.lookupVariable(Symbols.IsNull)).apply((env.lookupVariable(Symbols.InterfaceType)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Literals.EmptyValue : (env.lookupVariable(Symbols.IsTypeCompleteNameToActiveX)).apply((env.lookupVariable(Symbols.TypeCompleteName)).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (env.lookupVariable(Symbols.StringAppend)).apply((env.lookupVariable(Symbols.TypeCompleteName)).crossCons((Literals.MemberSeparator).crossCons((env.lookupVariable(Symbols.NewEventNameText)).crossCons((Literals.EventHandlerSuffix).crossCons(Compound.nil)))), null, globals) : (env.lookupVariable(Symbols.StringAppend)).apply((MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply((env.lookupVariable(Symbols.InterfaceType)).crossCons(Compound.nil), null, globals)).crossCons((Literals.NameSeparator).crossCons((env.lookupVariable(Symbols.TheEventName)).crossCons((Literals.HandlerSuffix).crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
			// A type that IsNotSupportedType accepts yields Globals.TRUE and nothing is collected;
			// otherwise the last argument is the string NewCompName + NameSeparator +
			// NewEventNameText.
			return ((env.lookupVariable(Symbols.IsNotSupportedType)).apply(((env.lookupVariable(Symbols.TypeCompleteName)).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : (env.lookupVariable(Symbols.CollectEventHandlerInformationForCSharp)).apply((env.lookupVariable(Symbols.Result)).crossCons((env.lookupVariable(Symbols.NewCompName)).crossCons((env.lookupVariable(Symbols.NewEventNameText)).crossCons((env.lookupVariable(Symbols.NewEventHandlerName)).crossCons((env.lookupVariable(Symbols.StringAppend)).apply((env.lookupVariable(Symbols.NewCompName)).crossCons((Literals.NameSeparator).crossCons((env.lookupVariable(Symbols.NewEventNameText)).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))))), null, globals));
		}
    
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindMatches (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of Code is matched, starting from an empty frame, so the resulting
			// frame holds just what BindSegment adds.
			Sexp exp = env.lookupVariable(Symbols.Code).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by comparing with the shared KStream.theEmptyStream instance
			// that MatchExpression returns.
			if ((frameStream = MatchExpression(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
				// The first frame is adjoined so ProcessClauses can look up Rest through env.
				env = env.adjoin((Frame)frameStream.getHead());
				return ProcessClauses(env, globals);
			}
			else {
				frameStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Frame)frameStream.getHead());
				// Code that is not a Seq passes through unchanged.
				return ((env.lookupVariable(Symbols.Code)));
			}
		}
    
		/// <summary>
		/// CompNameRen is RenameThisComponentIfNecessary applied to TheComponentName and nil. When
		/// ByRefAssignments is not an empty segment, FixedRest is a Segment of Try over the
		/// original Code, with Catches wrapping Finally wrapping a Seq of those assignments. This
		/// places the assignments in the finally part. When ByRefAssignments is empty, FixedRest is
		/// simply Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauses (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Sexp) env.defineVariable(Symbols.CompNameRen, env.lookupVariable(Symbols.RenameThisComponentIfNecessary).apply(env.lookupVariable(Symbols.TheComponentName).crossCons(Compound.nil.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.FixedRest, env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.ByRefAssignments).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Try).apply(env.lookupVariable(Symbols.Code).crossCons(env.lookupVariable(Symbols.Catches).apply(env.lookupVariable(Symbols.Finally).apply(env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.ByRefAssignments).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals) : env.lookupVariable(Symbols.Rest))).forceAllSolutions();
			// NewDecls and FixedRest are appended into one Seq, so (d1) and (s1 s2) give Seq d1 s1
			// s2. That Seq is passed to ChangeArrayIndex, with IndexNameValue, CompNameRen and
			// ArrayIndexArgument, only when IncludeIndexReferenceForControlArray is not FALSE.
			return (env.lookupVariable(Symbols.IncludeIndexReferenceForControlArray).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.NewDecls).crossAppend(env.lookupVariable(Symbols.FixedRest).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(Symbols.ChangeArrayIndex).apply(env.lookupVariable(Symbols.IndexNameValue).crossCons(env.lookupVariable(Symbols.CompNameRen).crossCons(env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.NewDecls).crossAppend(env.lookupVariable(Symbols.FixedRest).crossAppend(Compound.nil)), null, globals).crossCons((Literals.ArrayIndexArgument).crossCons(Compound.nil)))), null, globals));
		}
    
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A null result means exp was not accepted as a Seq expression. A non-null result
			// replaces exp and is treated as a Compound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Seq)) != null) {
				// Only the cdr is bound, so for Seq a b c, Rest receives a b c.
				return BindSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
    
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The same list serves as both the whole expression and the starting segment.
			return BindSegment(exp, exp, cframe, env, globals);
		}
    
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Rest becomes a SegmentAtom over the whole list ending at nil, so it spans every
			// element. The extended frame is returned directly as the stream, so this step never
			// yields the empty stream.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
    
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil
			 || exp.cdr != Compound.nil)) {
				aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.I, exp.car));
				return aFrame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
    
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ExecuteRules(env, globals);
		}
    
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRules (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Sexp) env.defineVariable(Symbols.PHandler, (env.lookupVariable(Symbols.SegmentRef)).apply((env.lookupVariable(Symbols.Dash)).apply((env.lookupVariable(Symbols.I)).crossCons((Literals.DashArgument).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(Symbols.HandlerParamList)).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.PEvent, (env.lookupVariable(Symbols.SegmentRef)).apply((env.lookupVariable(Symbols.Dash)).apply((env.lookupVariable(Symbols.I)).crossCons((Literals.DashArgument).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(Symbols.EventParamList)).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.PHandlerName, ComputeHandlerName(env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.PHandlerType, ComputeHandlerType(env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.PEventName, MatchTail(env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.PEventId, (env.lookupVariable(Symbols.IsNull)).apply((env.lookupVariable(Symbols.GetHash)).apply((env.lookupVariable(Symbols.StringAppend)).apply((env.lookupVariable(Symbols.EArgumentType)).crossCons((Literals.MemberSeparator).crossCons((env.lookupVariable(Symbols.PEventName)).crossCons(Compound.nil))), null, globals).crossCons((env.lookupVariable(Symbols.MapsTable)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (env.lookupVariable(Symbols.Id)).apply((env.lookupVariable(Symbols.PEventName)).crossCons(Compound.nil), null, globals) : (env.lookupVariable(Symbols.GetHash)).apply((env.lookupVariable(Symbols.StringAppend)).apply((env.lookupVariable(Symbols.EArgumentType)).crossCons((Literals.MemberSeparator).crossCons((env.lookupVariable(Symbols.PEventName)).crossCons(Compound.nil))), null, globals).crossCons((env.lookupVariable(Symbols.MapsTable)).crossCons(Compound.nil)), null, globals).apply((env.lookupVariable(Symbols.IdRef)).apply((env.lookupVariable(Symbols.PEventName)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// IdArgumentList is a shared one-element list of IdArgument, built on first use and
			// reused by later calls.
			if (Literals.IdArgumentList == null) {
				Literals.IdArgumentList = new Compound(Literals.IdArgument, Compound.nil);
			}
			((Sexp) env.defineVariable(Symbols.PEventValueAssigned, (env.lookupVariable(Symbols.Dot)).apply((env.lookupVariable(Symbols.Id)).apply(Literals.IdArgumentList, null, globals).crossCons((env.lookupVariable(Symbols.PEventId)).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.ResPHandlerType, (env.lookupVariable(Symbols.ToResult)).apply((env.lookupVariable(Symbols.PHandlerType)).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Def receives PHandlerName, ResPHandlerType and a value. PEventValueAssigned, which
			// is Dot of Id IdArgument and PEventId, is used as is when the event's pre-typing type
			// equals PHandlerType or PHandlerType is a VB primitive type; otherwise it is wrapped
			// in Cast to ResPHandlerType. The || skips IsVbPrimitiveType once the types already
			// match.
			return (env.lookupVariable(Symbols.Def)).apply((env.lookupVariable(Symbols.PHandlerName)).crossCons((env.lookupVariable(Symbols.ResPHandlerType)).crossCons(((env.lookupVariable(Symbols.EqualType)).apply((env.lookupVariable(Symbols.GetTypeBeforeTyping)).apply((env.lookupVariable(Symbols.IdRef)).apply((env.lookupVariable(Symbols.PEventName)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons((env.lookupVariable(Symbols.PHandlerType)).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE || (env.lookupVariable(Symbols.IsVbPrimitiveType)).apply((env.lookupVariable(Symbols.PHandlerType)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? env.lookupVariable(Symbols.PEventValueAssigned) : (env.lookupVariable(Symbols.Cast)).apply((env.lookupVariable(Symbols.PEventValueAssigned)).crossCons((env.lookupVariable(Symbols.ResPHandlerType)).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil))), null, globals);
		}
    
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of PEvent is matched, starting from an empty frame.
			Sexp exp = env.lookupVariable(Symbols.PEvent).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any stream other than KStream.theEmptyStream is a match, and its first frame is
			// adjoined so ProcessEvent sees the bindings MatchEventExpression made.
			if ((frameStream = MatchEventExpression(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
				env = env.adjoin((Frame)frameStream.getHead());
				return ProcessEvent(env, globals);
			}
			else {
				frameStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// A non-matching event parameter makes PEventName EmptyValue rather than failing
				// ExecuteRules.
				return ((Literals.EmptyValue));
			}
		}
	}
}
