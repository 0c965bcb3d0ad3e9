/*
 * Rewrites matched code trees for event-handler constructs into new code trees, by matching
 * argument lists against fixed shapes and rebuilding expressions from functions looked up in the
 * environment. apply picks one of four rewrites by closureid. Each rewrite first binds the
 * elements of the incoming list in a fresh frame. On a match it adjoins that frame to the
 * closure's environment and builds its output by applying keyword functions to consed lists.
 * Nested matches run through chains (segment, then functor check, then a fixed-length binder), and
 * any step signals no match by returning KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Closure whose four rewrite bodies are selected by closureid; see apply for how a call is
	/// dispatched and how a failed match is reported.
	/// </summary>
	[System.Serializable]
	public class DispatchClosure : ClosureAtom
	{
		/// <summary>
		/// Matches a list of exactly two elements, binding the first to EventParamName and the
		/// second to Args in a new frame. Any other length, e.g. three elements, gives the empty
		/// stream. Used by case 3 of apply.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.EventParamName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Entry for case 3 once its frame has been adjoined; delegates to EvaluateSegments.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			return EvaluateSegments(env, globals);
		}
		
		public Flowable EvaluateSegments(Environment env, Globals globals)
		{
			Sexp link;
			Flowable known;
			Frame cframe;
			// The head of Args must be a segment holding exactly two argument items for the
			// rewrite below to apply.
			link = env.lookupVariable(SymbolTable2.Args).getHead();
			known = null;
			cframe = PairFrame.nil;
			// A successful ResolveSegment result carries a frame binding F1, Type1, RowBuffer, F2,
			// Type2 and WriteLocation; adjoining it makes those names visible to SolveAndCombine.
			if ((Flowable) ( (known = ResolveSegment(link, cframe, env, globals)) ) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) known.getHead());
				return SolveAndCombine(env, globals);
			}
			// On no match an empty frame is adjoined and Segment is applied to an empty list, so
			// the construct yields an empty segment instead of failing.
			known = PairFrame.nil;
			env = env.adjoin((Frame) known.getHead());
			return env.lookupVariable(SymbolTable2.Segment).apply((Compound) Compound.nil, null, globals);
			
		}
		
		/// <summary>
		/// Builds two definitions returned together as one segment: RowBuffer, set to the element
		/// of the Rows of NewEventObjectName at the event parameter's RowIndex, and WriteLocation,
		/// set to RowBuffer. Both use the same row-type constructor. Requires EventParamName,
		/// RowBuffer and WriteLocation to be bound.
		/// </summary>
		public Flowable SolveAndCombine(Environment env, Globals globals)
		{
			Flowable rowsAccess;
			Flowable rowIndexAccess;
			Flowable rowDefinition;
			Flowable locationDefinition;
			// The logging call is run only for its effect, and forceAllSolutions makes it happen
			// before the definitions are built. The ?? assignment creates the shared compound on
			// first use and reuses it on later calls.
			env.lookupVariable(SymbolTable2.LogDifferentBehaviorEwi).apply(CachedCompounds.EventCompoundSlot05 ?? (CachedCompounds.EventCompoundSlot05 = new Compound(CachedCompounds.UnboundWriteDataName, (Compound) Compound.nil)), null, globals).forceAllSolutions();
			rowsAccess = env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewEventObjectName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot33 ?? (CachedCompounds.EventCompoundSlot33 = new Compound(CachedCompounds.RowsName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			// The Rows access from the line above and this RowIndex access on the event parameter
			// are the two inputs of the array-element lookup in rowDefinition.
			rowIndexAccess = env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot31 ?? (CachedCompounds.EventCompoundSlot31 = new Compound(CachedCompounds.RowIndexName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			rowDefinition = env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.RowBuffer).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot14 ?? (CachedCompounds.EventCompoundSlot14 = new Compound(CachedCompounds.DataGridViewRowTypeName, (Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ValInArrayKeyword).apply(rowsAccess.crossCons(rowIndexAccess.crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
			// The value is an Id of the RowBuffer binding, so the output defines WriteLocation
			// from the variable that rowDefinition defines just before it.
			locationDefinition = env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.WriteLocation).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot14 ?? (CachedCompounds.EventCompoundSlot14 = new Compound(CachedCompounds.DataGridViewRowTypeName, (Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.RowBuffer).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
			return env.lookupVariable(SymbolTable2.Segment).apply(rowDefinition.crossCons(locationDefinition.crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Succeeds only when exp is a SegmentAtom, whose contents go on to ExpandSegments.
		/// </summary>
		public Flowable ResolveSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandSegments(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Matches the first item with ResolveFunctor and continues through label 1 of call with
		/// the remaining items, so the whole segment must hold exactly two items. An empty segment
		/// gives the empty stream.
		/// </summary>
		public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// flatmap hands the frame from ResolveFunctor to call(1, ...), which receives the
				// rest of the list, env and globals through the state array.
				return ResolveFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Second step of the two-item match: the remainder must be a one-element list, and that
		/// element is matched by ProcessFunctor on top of the frame built so far.
		/// </summary>
		public Flowable ProcessSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ProcessFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Matches the first segment item against the argument keyword and binds its three fields
		/// as F1, Type1 and RowBuffer.
		/// </summary>
		public Flowable ResolveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not headed by the keyword; on
			// success the cdr of the returned compound holds the fields.
			if ((object) ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) ) != null)
			{
				return BindThreeTerms(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Binds F2, Type2 and WriteLocation onto the frame passed in, which already holds the
		/// first item's bindings, so the result carries all six names.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F2, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type2, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.WriteLocation, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Same functor check as ResolveFunctor, but applied to the second item, whose fields go to
		/// BindThreeArguments.
		/// </summary>
		public Flowable ProcessFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) ) != null)
			{
				return BindThreeArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Binds the first item's three fields onto the caller's frame; any length other than three
		/// gives the empty stream.
		/// </summary>
		public Flowable BindThreeTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.RowBuffer, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Matches a one-element list and binds that element to Exp; empty or longer lists give the
		/// empty stream. Used by case 2.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Defines ColArgs in the environment as a new cancel-event-args object built with an empty
		/// parameter list, then passes Exp and ColArgs to ChangeCallEventParams.
		/// </summary>
		public Flowable DefineVariableFrame(Environment env, Globals globals)
		{
			Environment local;
			SymbolAtom symbol;
			Flowable fl1;
			Flowable fl2;
			local = env;
			symbol = SymbolTable2.ColArgs;
			fl1 = env.lookupVariable(SymbolTable2.NewKeyword);
			fl2 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			((Sexp) local.defineVariable(symbol, fl1.apply(fl2.apply(CachedCompounds.EventCompoundSlot06 ?? (CachedCompounds.EventCompoundSlot06 = new Compound(CachedCompounds.CancelEventArgsTypeName, (Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matches a one-element list whose element is a sub declaration with seven fields; used by
		/// case 1.
		/// </summary>
		public Flowable ProcessFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ProcessSecondFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable ProcessSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) ) != null)
			{
				return BindSevenArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Binds the seven fields in order as Modifiers, Type, MethodName, Args, Imps, Body and
		/// HandlesName; any other length gives the empty stream.
		/// </summary>
		public Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Modifiers, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.MethodName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Imps, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.HandlesName, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Rewrites the matched sub declaration. The body first goes through the parameter
		/// correction, then a new declaration is built. It is handed to
		/// ChangeRubyEventParamsToWfcEvents together with a segment of two fixed parameters, a
		/// sender typed as object and the event args typed by the cancel-event-args constructor,
		/// each with FALSE as its first field. The result is wrapped in Seq.
		/// </summary>
		public Flowable ApplyRelation(Environment env, Globals globals)
		{
			Flowable senderParam;
			Flowable argsParam;
			Flowable subDeclaration;
			// Body is replaced in env before subDeclaration looks it up, so the new declaration
			// carries the corrected body; forceAllSolutions makes the assignment happen here.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventValidatingParameterCorrection).apply(CachedCompounds.EventArgsName.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons((Flowable) Compound.nil))), null, globals).crossAppend((Flowable) Compound.nil), null, globals)).forceAllSolutions();
			senderParam = env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ObjectKeyword).apply((Compound) Compound.nil, null, globals).crossCons(CachedCompounds.EventSenderName.crossCons((Flowable) Compound.nil))), null, globals);
			argsParam = env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot06 ?? (CachedCompounds.EventCompoundSlot06 = new Compound(CachedCompounds.CancelEventArgsTypeName, (Compound) Compound.nil)), null, globals).crossCons(CachedCompounds.EventArgsName.crossCons((Flowable) Compound.nil))), null, globals);
			// The fields are passed back in the same order BindSevenArguments bound them.
			subDeclaration = env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons((Flowable) Compound.nil))))))), null, globals);
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(senderParam.crossCons(argsParam.crossCons((Flowable) Compound.nil)), null, globals).crossCons(subDeclaration.crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matches exactly three elements, binding EventParamName, Args and Body; e.g. (p a b)
		/// binds p, a and b. Used by case 0.
		/// </summary>
		public Flowable BindPairWithTail(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.EventParamName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable EvaluateRoot(Environment env, Globals globals)
		{
			return EvaluateDefinitions(env, globals);
		}
		
		/// <summary>
		/// When Args heads a segment with exactly one argument item, Body is wrapped in a try. Its
		/// first statement defines the item's name (bound as Cancel) as a boolean read from the
		/// event parameter's Cancel, and its closing catches/finally assigns that variable back.
		/// Otherwise Body is returned unchanged.
		/// </summary>
		public Flowable EvaluateDefinitions(Environment env, Globals globals)
		{
			Sexp link;
			Flowable known;
			Frame cframe;
			Flowable cancelDefinition;
			Flowable cancelAccess;
			Flowable cancelRestore;
			link = env.lookupVariable(SymbolTable2.Args).getHead();
			known = null;
			cframe = PairFrame.nil;
			if ((Flowable) ( (known = ResolveSegmentDefinition(link, cframe, env, globals)) ) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) known.getHead());
				cancelDefinition = env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons(env.lookupVariable(SymbolTable2.BooleanKeyword).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot23 ?? (CachedCompounds.EventCompoundSlot23 = new Compound(CachedCompounds.CancelName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
				cancelAccess = env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot23 ?? (CachedCompounds.EventCompoundSlot23 = new Compound(CachedCompounds.CancelName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				cancelRestore = env.lookupVariable(SymbolTable2.CatchesKeyword).apply(env.lookupVariable(SymbolTable2.FinallyKeyword).apply(env.lookupVariable(SymbolTable2.AssignKeyword).apply(cancelAccess.crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				// cancelDefinition is consed onto Body, and cancelRestore is appended after Body,
				// so the original statements run between the read and the write-back.
				return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.TryKeyword).apply(cancelDefinition.crossCons(env.lookupVariable(SymbolTable2.Body).crossAppend(cancelRestore.crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			// No match: an empty frame is adjoined and Body is returned as it was.
			known = PairFrame.nil;
			env = env.adjoin((Frame) known.getHead());
			return env.lookupVariable(SymbolTable2.Body);
			
		}
		
		/// <summary>
		/// Succeeds only for a SegmentAtom; a segment holding anything other than exactly one item
		/// leaves EvaluateDefinitions returning Body unchanged.
		/// </summary>
		public Flowable ResolveSegmentDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ProcessSegmentItems(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable ProcessSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ProcessDefinitionItem(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Matches the single item against the argument keyword; its three fields are bound as F1,
		/// Type1 and Cancel.
		/// </summary>
		public Flowable ProcessDefinitionItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) ) != null)
			{
				return BindDefinitionThree(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable BindDefinitionThree(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Cancel, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Continuation entry reached through GenericInternalFunction. Label 1 continues the
		/// two-item segment match, and label 0 finishes case 1 of apply when the call came through
		/// CallXOperator.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
			case 1 : 
				res = ProcessSingleItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 0 : 
				// The frame is adjoined to the closure's own env, not to one passed in state, and
				// the result is stored in the shared InternalFunction.addjoinresult before
				// ApplyRelation reads it.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				res = ApplyRelation(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			}
			return res;
		}

		
		/// <summary>
		/// Selects which rewrite apply runs; getcopy carries it over to copies.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored.
		/// </summary>
		public DispatchClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rewrite chosen by closureid on args. When the match fails, exp decides the
		/// result: with CallXOperator the empty stream is returned, with any other SymbolAtom that
		/// symbol is returned, and with anything else OutOfTheLanguageException is thrown.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res;
			Flowable result;

			res = null;
			result = null;
			
			switch (closureid)
			{
			case 3 : 
				result = BindTwoArguments(args, env, globals);
				if (result != KStream.theEmptyStream)
				{
					res = Evaluate(env.adjoin((Frame) result.getHead()), globals);
				}
				break;
			case 2 : 
				result = BindSingleArgument(args, env, globals);
				if (result != KStream.theEmptyStream)
				{
					res = DefineVariableFrame(env.adjoin((Frame) result.getHead()), globals);
				}
				break;
			case 1 : 
				result = ProcessFirstArgument(args, env, globals);
				if (result != KStream.theEmptyStream)
				{
					// Outside CallXOperator, ApplyRelation runs directly on the adjoined frame;
					// with CallXOperator the frame goes through flatmap to call label 0.
					if (exp != SymbolTable2.CallXOperator)
					{
						res = ApplyRelation(env.adjoin((Frame) result.getHead()), globals);
					}
					else
					{
						res = result.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
					}
				}
				break;
			case 0 : 
				result = BindPairWithTail(args, env, globals);
				if (result != KStream.theEmptyStream)
				{
					res = EvaluateRoot(env.adjoin((Frame) result.getHead()), globals);
				}
				break;
			}
			
			// result equals the empty stream only when the pattern of the selected case failed to
			// match.
			if (result == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return res;
		}
		
		/// <summary>
		/// Makes a closure with the same id over another environment; globals is null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DispatchClosure(closureid, env, null);
		}
		
	}
	 
}
