/*
 * Decides whether a component type raises a named event, and builds event-assignment items that
 * are appended to a module's handler list, all as steps of a Kablok runtime closure. The Bind
 * methods split a compound of fixed length into a fresh PairFrame, binding each element to a
 * symbol. They return KStream.theEmptyStream when the length is wrong, and the Match methods also
 * use that stream to mean no match. Most intermediate values pass between methods as Environment
 * variables such as CompType, EventName, ObjectElements, Result, NewItem and NewEventHandlerName,
 * so each step relies on earlier steps having defined what it looks up. Nested PatternClosure
 * instances, built with the numbers 2 and 3, are handed to MapSegment to process list elements one
 * by one.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	[Serializable()]
	public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a two-element argument list, binding its first element to CompType and its
		/// second to EventName in a new frame. For example, (A B) gives CompType=A and EventName=B,
		/// while a list of one or three elements gives KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //end if
		} //end BindArguments
		/// <summary>
		/// Computes Result, the answer to whether CompType has event EventName. It first stores in
		/// ObjectElements the outcome of applying the_sexecuting over the SymbolTable value with
		/// GetTypeName to a one-element list holding CompType. This must come first because
		/// EvaluateTest and EvaluateBody both read ObjectElements. Result is then FALSE if
		/// EvaluateTest yields FALSE, and otherwise whatever EvaluateBody yields. CompTypeName is
		/// filled the same way through GetCompleteName. Each statement is forced with
		/// forceAllSolutions before the next one runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.ObjectElements, Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.CompType).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.Result, (((Object) (EvaluateTest(env, globals).getHead())) == ((Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : EvaluateBody(env, globals))).forceAllSolutions();
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.CompTypeName, Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.CompType).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// notResult inverts Result: it is TRUE only when Result's head is FALSE. The next
			// statement acts only in that case, and only if IsTypeCompleteNameToActiveX accepts
			// CompTypeName. Then Result is set to FALSE when DoYouHaveThisEvent on (CompType
			// EventName ()) gives FALSE. Otherwise it is set to DoYouHaveThisEvent on the parent
			// type from GetParentType with the same event. In all other cases Result is left
			// unchanged.
			Kablok.Runtime.evaluator.streams.Flowable notResult = (((object) (env.lookupVariable(Symbols.Result).getHead())) != ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((((object) (((((object) (notResult.getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsTypeCompleteNameToActiveX).apply(env.lookupVariable(Symbols.CompTypeName).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.Result, (((object) (env.lookupVariable(Symbols.DoYouHaveThisEvent).apply(env.lookupVariable(Symbols.CompType).crossCons(env.lookupVariable(Symbols.EventName).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.DoYouHaveThisEvent).apply(env.lookupVariable(Symbols.GetParentType).apply(env.lookupVariable(Symbols.CompType).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.EventName).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals))).forceAllSolutions();
			// Result is read back from env, so the returned value is whatever the last of the
			// steps above stored.
			return ((Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(Symbols.Result)));
		} //end Evaluate
		/// <summary>
		/// Decides the test part of Evaluate from the head of ObjectElements. It returns TRUE when
		/// MatchType accepts that value, meaning it is a MultipleHashtable. Otherwise it falls back
		/// to BindExpression3 and returns FALSE. It throws OutOfTheLanguageException with the
		/// message literal only when that fallback also yields KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.parser.sexpressions.Sexp expr = ((Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ObjectElements)).getHead();
			Kablok.Runtime.evaluator.streams.Flowable value = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// isResponse is true when MatchType gave the empty stream, that is when there was no
			// match, so the negated test returns TRUE on a match.
			bool isResponse = (((value = MatchType(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if (!isResponse)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// The flag is reused with the same sense: true means BindExpression3 gave the empty
			// stream.
			isResponse = (((value = BindExpression3(expr, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if (!isResponse)
			{
				return (((Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
			}
			else
			{
				throw new Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Literals.z1132991));
			}
		} //end EvaluateTest
		/// <summary>
		/// Catch-all clause: binds the whole expression to Else on top of the caller's frame
		/// without inspecting it, so any value reaches this branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Else, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (expr))));
			return cframe;
		} //end BindExpression3
		/// <summary>
		/// Type guard for EvaluateTest. It returns the caller's frame unchanged when
		/// AMHelper.isType reports expr as a MultipleHashtable, and KStream.theEmptyStream
		/// otherwise; it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Kablok.Runtime.matcher.AMHelper.isType(Symbols.MultipleHashtable, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		} //end MatchType
		/// <summary>
		/// Answers whether ObjectElements holds a function reference under the event name. By the
		/// time Evaluate calls it, EvaluateTest has returned something other than FALSE, so
		/// ObjectElements has passed the MultipleHashtable check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the_sexecuting with Get over ObjectElements to a one-element list holding
			// EventName, and keeps only the head of the resulting stream.
			Kablok.Runtime.parser.sexpressions.Sexp e = ((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.Get, env.lookupVariable(Symbols.ObjectElements)).apply(env.lookupVariable(Symbols.EventName).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).getHead();
			Kablok.Runtime.evaluator.streams.Flowable value = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any non-empty MatchFunctor result, even a frame with no use here, counts as TRUE;
			// the bindings themselves are discarded.
			if (!(((value = MatchFunctor(e, cframe, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			value = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return (((Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
		} //end EvaluateBody
		/// <summary>
		/// Matches a compound whose functor is FunTypeRef. When WfeHelper.wfeFunctorCheckExpression
		/// returns non-null, the part after the functor goes to BindPair, so the match also
		/// requires exactly two arguments. A null result means no match and gives
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp)(Symbols.FunTypeRef)))) != null)
			{
				return BindPair(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //end if
		} //end MatchFunctor
		/// <summary>
		/// Binds a two-element list to Type and Args on top of the caller's frame. For example, (T
		/// (x y)) gives Type=T and Args=(x y); any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //end if
		} //end BindPair
		/// <summary>
		/// Binds exactly five arguments, in order, to Result, CompName, EventName,
		/// NewEventHandlerName and SubName; any other length gives KStream.theEmptyStream. This
		/// order differs from the one GetEventAssignment receives in SolveGoals and RunQuery, which
		/// is CompName, EventName, SubName, NewEventHandlerName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuintuple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewEventHandlerName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SubName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //end if
		} //end BindQuintuple
		/// <summary>
		/// Appends a new event-handler item to CurrentModuleEventHandlers. NewItem is defined as
		/// the empty compound first, so the variable exists in env before SolveGoals sets it. The
		/// current AvoidCutNamespaces value is saved in TmpAvoidCutNamespaces and then replaced by
		/// TRUE for the call below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.NewItem, ((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))).forceAllSolutions();
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.TmpAvoidCutNamespaces, env.lookupVariable(Symbols.AvoidCutNamespaces))).forceAllSolutions();
			((Kablok.Runtime.evaluator.streams.Flowable) env.setVariable(Symbols.AvoidCutNamespaces, ((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.evaluator.Globals.TRUE)))).forceAllSolutions();
			// SolveGoals runs while AvoidCutNamespaces is TRUE. The restore on the next line
			// happens only if this call returns normally.
			SolveGoals(env, globals).forceAllSolutions();
			// Puts back the value saved before the call, so callers see AvoidCutNamespaces as it
			// was.
			env.setVariable(Symbols.AvoidCutNamespaces, env.lookupVariable(Symbols.TmpAvoidCutNamespaces)).forceAllSolutions();
			// Appends NewItem to the current handlers, applies Segment to the combined list and
			// stores the result in CurrentModuleEventHandlers; the value of this set is also what
			// RunLoop returns.
			return env.setVariable(Symbols.CurrentModuleEventHandlers, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.CurrentModuleEventHandlers).crossAppend(env.lookupVariable(Symbols.NewItem).crossAppend(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		} //end RunLoop
		/// <summary>
		/// Chooses how NewItem is built, starting from the head of Result. If InterleaveArguments
		/// matches it, its bindings are adjoined and ProcessResult builds NewItem from several
		/// items. Otherwise NewItem becomes Segment applied to a single GetEventAssignment result
		/// built from the four variables of the names BindQuintuple binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.Result).getHead();
			Kablok.Runtime.evaluator.streams.Flowable value = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((value = InterleaveArguments(expr, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// env is rebound locally to the extended environment, so ProcessResult can look up
				// the variables the match produced.
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)value.getHead()));
				return ProcessResult(env, globals);
			}
			value = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)value.getHead()));
			// GetEventAssignment receives CompName, EventName, SubName, NewEventHandlerName in
			// that order, and its result is wrapped in a one-element list before Segment is
			// applied.
			return env.setVariable(Symbols.NewItem, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.GetEventAssignment).apply(env.lookupVariable(Symbols.CompName).crossCons(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.SubName).crossCons(env.lookupVariable(Symbols.NewEventHandlerName).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		} //end SolveGoals
		/// <summary>
		/// Builds NewItem from many handler items. EvaluateProgram's result is stored as
		/// TheHandlesItems. MapSegment then runs each element through a nested PatternClosure built
		/// with 2 and this env. SegmentFlatten merges the mapped results into one value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.TheHandlesItems, EvaluateProgram(env, globals))).forceAllSolutions();
			return env.setVariable(Symbols.NewItem, env.lookupVariable(Symbols.SegmentFlatten).apply(env.lookupVariable(Symbols.MapSegment).apply(((Kablok.Runtime.evaluator.streams.Flowable) (new PatternClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.TheHandlesItems).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		} //end ProcessResult
		/// <summary>
		/// Matches a list of exactly one element, binding it to Operand. The empty list and lists
		/// of two or more elements give KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Non-nil with a nil tail is the one-element test, e.g. (x) passes while () and (x y)
			// fail.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Operand, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //end if
		} //end BindSingle
		/// <summary>
		/// EventHandlersElementsToAnalyze is defined as the empty compound, then set to the list
		/// GetEventHandlersFromString returns for the Operand value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.EventHandlersElementsToAnalyze, ((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))).forceAllSolutions();
			((Kablok.Runtime.evaluator.streams.Flowable) env.setVariable(Symbols.EventHandlersElementsToAnalyze, env.lookupVariable(Symbols.GetEventHandlersFromString).apply(env.lookupVariable(Symbols.Operand).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// Maps each element of that list through a nested PatternClosure built with 3 and this
			// env, and returns the MapSegment result directly.
			return env.lookupVariable(Symbols.MapSegment).apply(((Kablok.Runtime.evaluator.streams.Flowable) (new PatternClosure(3, env, globals).crossCons(env.lookupVariable(Symbols.EventHandlersElementsToAnalyze).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		} //end DefineAndCall
		/// <summary>
		/// Same one-element match as BindSingle, binding the element to Operand. For example, (x)
		/// gives Operand=x, and () or (x y) give no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Operand, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) (exp.car))));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //end if
		} //end BindSingleItem
		/// <summary>
		/// Entry point that only delegates to StartQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Start(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return StartQuery(env, globals);
		} //end Start
		/// <summary>
		/// Takes the head of Operand and requires InterleaveDeferred to match it. A match adjoins
		/// the produced frame to env, so RunQuery sees those bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.parser.sexpressions.Sexp expr = ((Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Operand)).getHead();
			Kablok.Runtime.evaluator.streams.Flowable value = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool isResponse = (((value = InterleaveDeferred(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if (isResponse)
			{
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)value.getHead()));
				return RunQuery(env, globals);
			}
			else
			{
				// No match here is an error, not an empty result, so callers of Start get either
				// RunQuery's value or an OutOfTheLanguageException.
				throw new Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Literals.z1132991));
			}
		} //end StartQuery
		/// <summary>
		/// Produces one event assignment for CompNameItem. If IsAUserControl accepts the id that
		/// IdRef builds from StringKeyword over CompNameItem, EventNameItem is overwritten with
		/// EventName. Otherwise EventNameItem keeps its current value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((((object) (env.lookupVariable(Symbols.IsAUserControl).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompNameItem).crossAppend(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.EventNameItem, env.lookupVariable(Symbols.EventName))).forceAllSolutions();
			// notMatched is TRUE exactly when EvaluateMatchPredicate yields FALSE.
			Kablok.Runtime.evaluator.streams.Flowable notMatched = (((object) (EvaluateMatchPredicate(env, globals).getHead())) != ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// Only when notMatched is TRUE is IsActiveX asked about the same id. Its stream is
			// flat-mapped through a GenericInternalFunction on this closure with 42, env and
			// globals, and in every other case activeX is FALSE. When activeX is not FALSE, the
			// next line replaces NewEventHandlerName with ExpandClauseList's result.
			Kablok.Runtime.evaluator.streams.Flowable activeX = (((object) (notMatched.getHead())) != ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? env.lookupVariable(Symbols.IsActiveX).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompNameItem).crossAppend(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[]{env, globals})))) : ((Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
			((((object) (activeX.getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.NewEventHandlerName, ExpandClauseList(env, globals))).forceAllSolutions();
			// Must run after the possible replacement above and before the read below, since
			// UpdateResult may rewrite NewEventHandlerName again.
			UpdateResult(env, globals).forceAllSolutions();
			// The return value is GetEventAssignment applied to the keyword forms of CompNameItem
			// and EventNameItem, followed by SubName and NewEventHandlerName, the same argument
			// order as in SolveGoals.
			return env.lookupVariable(Symbols.GetEventAssignment).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompNameItem).crossAppend(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventNameItem).crossAppend(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.SubName).crossCons(env.lookupVariable(Symbols.NewEventHandlerName).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		} //end RunQuery
		/// <summary>
		/// Rewrites NewEventHandlerName when MatchSexpPattern matches its head. Otherwise the
		/// variable is left as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.parser.sexpressions.Sexp expr = ((Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.NewEventHandlerName)).getHead();
			Kablok.Runtime.evaluator.streams.Flowable value = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match adjoins its frame, so S1 below is looked up in the environment extended with
			// the match's bindings.
			if (!(((value = MatchSexpPattern(expr, cframe, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)value.getHead()));
				// The new name is StringKeyword applied to S1 followed by seven literal pieces, in
				// the listed order.
				return env.setVariable(Symbols.NewEventHandlerName, env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.S1).crossAppend(((Kablok.Runtime.parser.sexpressions.Sexp) (Literals.z1133693)).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) (Literals.m132168)).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) (Literals.m132052)).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) (Literals.m132170)).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) (Literals.z1133305)).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) (Literals.m132050)).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) (Literals.z1132167)).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))), null, globals));
			}
			value = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// RunQuery forces this result and discards it, so the empty compound only signals that
			// nothing was rewritten.
			return ((Kablok.Runtime.evaluator.streams.Flowable)(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		} //end UpdateResult
	} //end PatternClosure
} //end Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
