/*
 * Implements five closures selected by closureid, each binding its arguments into a fresh frame,
 * adjoining that frame to the captured environment, and then matching an input expression against
 * fixed operator shapes to build a result from functions looked up by name in the environment.
 * Every matcher follows one scheme: a TryMatch method checks the functor, a Bind method checks
 * arity and adds bindings to a frame, and a miss returns KStream.theEmptyStream, which callers
 * compare by reference. Where a match must continue over a stream of frames, flatmap routes
 * control through call with a numeric label and a state array. Id 1 returns an id-2 closure over
 * CompletePath, and id 3 returns an id-4 closure over five bound arguments plus NewFieldName, so
 * those pairs run in that order.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures18
{
	[System.Serializable()]
	public class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply and is copied by getcopy; only the values 0 to 4 reach
		/// a case.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only the environment is handed to the base closure.
		/// </summary>
		public QueryClosure3(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}


		/// <summary>
		/// Binds Type, ExtenderClass, ExtenderType, FieldName and ExtenderName from the first five
		/// list elements in that order, returning the empty stream as soon as the list runs out, so
		/// four or fewer arguments never produce a frame.
		/// </summary>
		public Flowable BindFiveArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !(exp == Compound.nil) )
			{
				frame = frame.addBinding(new Binding(MappingSymbols.Type, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( !(exp == Compound.nil) )
			{
				frame = frame.addBinding(new Binding(MappingSymbols.ExtenderClass, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( !(exp == Compound.nil) )
			{
				frame = frame.addBinding(new Binding(MappingSymbols.ExtenderType, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( !(exp == Compound.nil) )
			{
				frame = frame.addBinding(new Binding(MappingSymbols.FieldName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( !(exp == Compound.nil) )
			{
				frame = frame.addBinding(new Binding(MappingSymbols.ExtenderName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Whatever follows the fifth element, possibly nil, becomes the NewFieldName segment;
			// for arguments (t c et f en a b) the segment holds (a b).
			return BindRestSegment(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Wraps the remaining list in a SegmentAtom and returns the extended frame, which callers
		/// treat as a one-frame stream.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MappingSymbols.NewFieldName, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Rewrites NewFieldName in place: when EmptySegment reports FALSE for it, the segment is
		/// non-empty and NewFieldName becomes its first element via SegmentFirst; otherwise it
		/// falls back to the FieldName value. With exactly five arguments the segment is empty, so
		/// NewFieldName ends up equal to FieldName.
		/// </summary>
		public Flowable StepLoop(Environment env, Globals globals)
		{
			( ( env.lookupVariable(MappingSymbols.EmptySegment).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE ) ? env.setVariable(MappingSymbols.NewFieldName, env.lookupVariable(MappingSymbols.SegmentFirst).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons((Flowable)Compound.nil), (Flowable)null, globals)) : env.setVariable(MappingSymbols.NewFieldName, env.lookupVariable(MappingSymbols.FieldName)) ).forceAllSolutions();
			// The returned id-4 closure captures this environment, so its later EvaluateQuery
			// reads the Type, ExtenderClass and NewFieldName set up here.
			return new QueryClosure3(4, env, globals);
		}

		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The condition holds only for a list of exactly one element; nil or a longer list
			// yields the empty stream.
			if ( !( ( exp == Compound.nil ? true : !(exp.cdr == Compound.nil) ) ) )
			{
				frame = frame.addBinding(new Binding(MappingSymbols.Expression, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateQueryBody(Environment env, Globals globals)
		{
			return EvaluateQuery(env, globals);
		}

		/// <summary>
		/// Tries three shapes of the Expression in order and the first match wins: an AmpEquals
		/// assignment whose target is an AmpDot field access, then a bare AmpDot field access, then
		/// anything else.
		/// </summary>
		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			Sexp subject = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			// TryMatchHead accepts (AmpEquals (AmpDot x (AmpId name)) y), binding SymbolX,
			// FieldName and SymbolY.
			if ( !( ( match = TryMatchHead(subject, emptyFrame, env, globals) ) == KStream.theEmptyStream ) )
			{
				// Only the first frame of the match stream is adjoined; any further frames are
				// ignored.
				env = env.adjoin((Frame)match.getHead());
				// Builds Call(Dot(Funcall(Dot(Id ExtenderClass, Id prefix), ArrowRes x),
				// Id(StringAppend(second prefix, NewFieldName))), ArrowRes x, ForceType(Type, y)).
				// The one-element prefix list is created on first use and cached in a static
				// AtomTable field, and later calls reuse it.
				return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.ExtenderClass).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(AtomTable.PrefixAtomList != null ? AtomTable.PrefixAtomList : ( AtomTable.PrefixAtomList = new Compound((Sexp)AtomTable.PrefixAtom, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(((Sexp)AtomTable.SecondPrefixAtom).crossCons(env.lookupVariable(MappingSymbols.NewFieldName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.SymbolY).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			}
			else if ( !( ( match = TryMatchSecond(subject, emptyFrame, env, globals) ) == KStream.theEmptyStream ) )
			{
				// Reached for (AmpDot x (AmpId name)) with no assignment around it.
				env = env.adjoin((Frame)match.getHead());
				// Same nested Funcall/Dot accessor as the assignment branch, but joined with
				// PrefixAtom instead of SecondPrefixAtom, and it is applied only to ArrowRes x,
				// with no value argument.
				return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.ExtenderClass).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(AtomTable.PrefixAtomList != null ? AtomTable.PrefixAtomList : ( AtomTable.PrefixAtomList = new Compound((Sexp)AtomTable.PrefixAtom, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(((Sexp)AtomTable.PrefixAtom).crossCons(env.lookupVariable(MappingSymbols.NewFieldName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else
			{
				// Nothing matched, so an empty frame is adjoined and the expression is passed to
				// ArrowRes together with the result of WithoutMapArrow.
				match = PairFrame.nil;
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
		}

		/// <summary>
		/// Matches an AmpDot form whose tail is an object followed by exactly one AmpId form.
		/// </summary>
		public Flowable TryMatchSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpDot)) != null )
			{
				return BindSecondAndThird((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSecondAndThird(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !(exp == Compound.nil) )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After SymbolX is bound, exactly one element must remain; (AmpDot x) or (AmpDot x a
			// b) fails here.
			if ( !( (exp == Compound.nil) || !(exp.cdr == Compound.nil) ) )
			{
				return TryMatchThird(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable TryMatchThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpId)) != null )
			{
				return BindFourth((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The AmpId form must carry exactly one argument, which becomes FieldName.
		/// </summary>
		public Flowable BindFourth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !( ( exp == Compound.nil ? true : !(exp.cdr == Compound.nil) ) ) )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.FieldName, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable TryMatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpEquals)) != null )
			{
				return ApplyHeadMatch((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument of AmpEquals is matched as a field access, and for each resulting
		/// frame call label 3 then binds the remaining arguments through BindTail.
		/// </summary>
		public Flowable ApplyHeadMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !(exp == Compound.nil) )
			{
				var funRes = TryMatchFunctor(exp.car, cframe, env, globals);
				return funRes.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one element after the field access, so (AmpEquals target) and
		/// (AmpEquals target a b) both fail.
		/// </summary>
		public Flowable BindTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !( ( exp == Compound.nil ? true : !(exp.cdr == Compound.nil) ) ) )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape as TryMatchSecond, applied here to the left side of an assignment.
		/// </summary>
		public Flowable TryMatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpDot)) != null )
			{
				return BindPairOfParts((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds SymbolX and requires exactly one further element, which must be an AmpId form.
		/// </summary>
		public Flowable BindPairOfParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !(exp == Compound.nil) )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( !( (exp == Compound.nil) || !(exp.cdr == Compound.nil) ) )
			{
				return TryMatchLast(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable TryMatchLast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpId)) != null )
			{
				return BindLast((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds FieldName only when the AmpId form has exactly one argument.
		/// </summary>
		public Flowable BindLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !( ( exp == Compound.nil ? true : !(exp.cdr == Compound.nil) ) ) )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.FieldName, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Used by closure id 1: a single argument becomes CompletePath, and any other count fails.
		/// </summary>
		public Flowable BindSingleHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !( ( exp == Compound.nil ? true : !(exp.cdr == Compound.nil) ) ) )
			{
				frame = frame.addBinding(new Binding(MappingSymbols.CompletePath, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The new id-2 closure keeps the environment that holds CompletePath, so applying it later
		/// can produce an assignment to that path or a reference to it.
		/// </summary>
		public Flowable CreateCallClosure(Environment env, Globals globals)
		{
			return new QueryClosure3(2, env, globals);
		}

		/// <summary>
		/// Used by closure id 2 to bind its single argument as Expression.
		/// </summary>
		public Flowable BindOneItem(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !( ( exp == Compound.nil ? true : !(exp.cdr == Compound.nil) ) ) )
			{
				frame = frame.addBinding(new Binding(MappingSymbols.Expression, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable FinishBinding(Environment env, Globals globals)
		{
			return EvaluateSubject(env, globals);
		}

		/// <summary>
		/// Rewrites an (AmpEquals var value) expression into Assign(Id CompletePath, ArrowRes
		/// value); any other expression becomes a plain Id of CompletePath.
		/// </summary>
		public Flowable EvaluateSubject(Environment env, Globals globals)
		{
			Sexp subject = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			if ( !( ( match = TryMatchOperator(subject, emptyFrame, env, globals) ) == KStream.theEmptyStream ) )
			{
				env = env.adjoin((Frame)match.getHead());
				// Only Value feeds the result; the target is always the captured CompletePath.
				return env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.CompletePath).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Value).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else
			{
				match = PairFrame.nil;
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.CompletePath).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			}
		}

		/// <summary>
		/// Requires the AmpEquals functor before checking arity.
		/// </summary>
		public Flowable TryMatchOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpEquals)) != null )
			{
				return BindTwoOperands((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Length must be exactly 2; for (AmpEquals a b), Var binds to a and Value to b.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Var, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Value, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Used by closure id 0 to bind its single argument as Expression.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !( ( exp == Compound.nil ? true : !(exp.cdr == Compound.nil) ) ) )
			{
				frame = frame.addBinding(new Binding(MappingSymbols.Expression, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateAlternatives(Environment env, Globals globals)
		{
			return EvaluateGroup(env, globals);
		}

		/// <summary>
		/// Classifies the Expression into three outcomes and throws when none fits. An assignment
		/// to an (AmpDot i t) target and an (AmpDot i t) access that fails the goal test both yield
		/// the StandardFieldOptionsControlExcep wrapper applied to the expression, while an access
		/// that passes the goal test is additionally wrapped in Funcall with the field-options id.
		/// </summary>
		public Flowable EvaluateGroup(Environment env, Globals globals)
		{
			Sexp subject = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			// TryMatchDisjunct accepts (AmpEquals (AmpDot i t) v), binding Instance, Tag and
			// Value.
			if ( !( ( match = TryMatchDisjunct(subject, emptyFrame, env, globals) ) == KStream.theEmptyStream ) )
			{
				env = env.adjoin((Frame)match.getHead());
				// StandardFieldOptionsControlExcep is first applied to ControlExceptionAtom and
				// the AmpString result, and the function it returns is then applied to the
				// Expression.
				return env.lookupVariable(MappingSymbols.StandardFieldOptionsControlExcep).apply(((Sexp)AtomTable.ControlExceptionAtom).crossCons(env.lookupVariable(MappingSymbols.AmpString).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			}
			else
			{
				// The goal pattern matches any two-argument AmpDot form; call label 2 then keeps
				// only frames for which SolveGoal succeeds.
				var funRes = TryMatchGoalPattern(subject, emptyFrame, env, globals);
				if ( !( ( match = funRes.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals})) ) == KStream.theEmptyStream ) )
				{
					env = env.adjoin((Frame)match.getHead());
					// Wraps the same control-exception result in a Funcall on an Id of the
					// field-options atom list, which is created lazily and cached in AtomTable.
					return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(AtomTable.FieldOptionsAtomList != null ? AtomTable.FieldOptionsAtomList : ( AtomTable.FieldOptionsAtomList = new Compound((Sexp)AtomTable.FieldOptionsAtom, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.StandardFieldOptionsControlExcep).apply(((Sexp)AtomTable.ControlExceptionAtom).crossCons(env.lookupVariable(MappingSymbols.AmpString).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				}
				else if ( !( ( match = TryMatchThirdAlternative(subject, emptyFrame, env, globals) ) == KStream.theEmptyStream ) )
				{
					env = env.adjoin((Frame)match.getHead());
					// Matches the same (AmpDot i t) shape as the goal pattern, so it is reached
					// when that shape is present but the goal test rejected every frame.
					return env.lookupVariable(MappingSymbols.StandardFieldOptionsControlExcep).apply(((Sexp)AtomTable.ControlExceptionAtom).crossCons(env.lookupVariable(MappingSymbols.AmpString).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				}
				else
				{
					// Any other form, including a non-compound Expression, is rejected with the
					// unmatched-group atom.
					throw new OutOfTheLanguageException(AtomTable.UnmatchedGroupAtom);
				}
			}
		}

		public Flowable TryMatchThirdAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpDot)) != null )
			{
				return BindTwoAlpha((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindTwoAlpha(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Instance, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Tag, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tests whether the inner type of the Expression, obtained through the GetType member of
		/// SymbolTable, equals the result of AmpString. The result is a stream whose items call
		/// label 2 inspects for FALSE.
		/// </summary>
		public Flowable SolveGoal(Environment env, Globals globals)
		{
			return env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.GetInnerType).apply(MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Expression).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(MappingSymbols.AmpString).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Plain forwarding entry point used by EvaluateGroup.
		/// </summary>
		public Flowable TryMatchGoalPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return TryMatchGoal(exp, cframe, env, globals);
		}

		public Flowable TryMatchGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpDot)) != null )
			{
				return BindGoalPair((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two AmpDot arguments, binding Instance then Tag.
		/// </summary>
		public Flowable BindGoalPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Instance, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Tag, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point for the assignment case in EvaluateGroup; it needs the AmpEquals functor.
		/// </summary>
		public Flowable TryMatchDisjunct(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpEquals)) != null )
			{
				return ExpandDisjunct((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first AmpEquals argument must be a two-argument AmpDot form; call label 0 then
		/// requires exactly one remaining argument.
		/// </summary>
		public Flowable ExpandDisjunct(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !(exp == Compound.nil) )
			{
				var funRes = TryMatchConjunct(exp.car, cframe, env, globals);
				return funRes.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the single right-hand side as Value; zero or several right-hand sides fail.
		/// </summary>
		public Flowable BindDisjunctHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !( ( exp == Compound.nil ? true : !(exp.cdr == Compound.nil) ) ) )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Value, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks only for the AmpDot functor; arity is checked by BindConjunctPair.
		/// </summary>
		public Flowable TryMatchConjunct(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpDot)) != null )
			{
				return BindConjunctPair((Compound)exp.cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindConjunctPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Instance, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Tag, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#region Delayed Call Interface

		/// <summary>
		/// Resumes a match step for one frame of a flatmap. The label picks the step, and state
		/// carries the values captured when the GenericInternalFunction was built, in the order
		/// listed there.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retResult = null;
			switch(label)
			{
				case 4:
					// Here env is the closure's own environment, not a parameter; the adjoined
					// environment is also stored in the static InternalFunction.addjoinresult, so
					// it is shared by every caller.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retResult = StepLoop(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					// State holds the unmatched AmpEquals arguments, the environment and the
					// globals from ApplyHeadMatch.
					retResult = BindTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 2:
					Flowable goalResult = null;
					// Evaluates the goal with the candidate frame adjoined, so Expression and the
					// bound Instance and Tag are all visible.
					goalResult = SolveGoal(((Environment)state[0]).adjoin((Frame)arg), ((Globals)state[1]));
					if ( goalResult == KStream.theEmptyStream )
					{
						retResult = KStream.theEmptyStream;
					}
					else if ( goalResult.isSingletonStream() )
					{
						// A one-item result keeps the frame unless that result is the FALSE object
						// itself, so only FALSE rejects the frame.
						if ( !(goalResult == Globals.FALSE) )
						{
							return arg;
						}
						else
						{
							retResult = KStream.theEmptyStream;
						}
					}
					else
					{
						// A multi-item result is filtered through label 1, giving the frame back
						// once for each non-FALSE item.
						return goalResult.flatmap(new GenericInternalFunction(this, 1, new object[] { arg }));
					}
					break;
				// Label 1 keeps the captured frame for any non-FALSE item and drops FALSE items.
				case 1:
					if ( !(arg == Globals.FALSE) )
					{
						retResult = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0:
					// State comes from ExpandDisjunct and holds the remaining AmpEquals arguments,
					// the environment and the globals.
					retResult = BindDisjunctHead(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
			}
			return retResult;
		}

		#endregion
		/// <summary>
		/// Binds the arguments for the closure selected by closureid and runs its body in the
		/// captured environment extended with those bindings. When binding fails, the outcome
		/// depends on exp: CallXOperator gives the empty stream, any other SymbolAtom is returned
		/// unchanged, and anything else throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retResult = null;

			Flowable bindings = null;
			switch(closureid)
			{
				case 4:

					bindings = BindSingleArgument(args, env, globals);
					if ( bindings != KStream.theEmptyStream )
					{
						retResult = EvaluateQueryBody(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 2:

					bindings = BindOneItem(args, env, globals);
					if ( bindings != KStream.theEmptyStream )
					{
						retResult = FinishBinding(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 3:

					bindings = BindFiveArguments(args, env, globals);
					if ( bindings != KStream.theEmptyStream )
					{
						// Outside CallXOperator only the first binding frame is used; under
						// CallXOperator each frame is run through call label 4 and the results are
						// flattened.
						if ( exp != MappingSymbols.CallXOperator )
						{
							retResult = StepLoop(env.adjoin((Frame)bindings.getHead()), globals);
						}
						else
						{
							retResult = bindings.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;

				case 1:

					bindings = BindSingleHead(args, env, globals);
					if ( bindings != KStream.theEmptyStream )
					{
						retResult = CreateCallClosure(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 0:

					bindings = BindSingleOperand(args, env, globals);
					if ( bindings != KStream.theEmptyStream )
					{
						retResult = EvaluateAlternatives(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;

			}

			// A closureid outside 0 to 4 leaves bindings null, so this test is skipped and null is
			// returned.
			if ( bindings == KStream.theEmptyStream )
			{
				if ( exp == MappingSymbols.CallXOperator )
				{
					retResult = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom )
				{
					retResult = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retResult;
		}

		/// <summary>
		/// Keeps the same behaviour id but rebinds the closure to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure3(this.closureid, env, null);
		}


	}
}
