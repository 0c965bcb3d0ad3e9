/*
 * Implements a closure that rewrites call, pair, id, parameter-list and assignment expression
 * forms so that they target a new name. The closure has four entry modes, chosen by closureid in
 * apply. Mode 0 takes a new name and a flag and returns a mode-1 closure over an environment
 * holding both. Mode 1 matches one expression against six patterns in a fixed order and builds the
 * rewritten form. Modes 2 and 3 build module-call options from a dot-prefixed string or from a
 * single name. Each pattern matcher returns either KStream.theEmptyStream on no match or a Frame
 * of bindings; the caller adjoins that frame to the environment, and the builder then reads the
 * bound variables back out of it.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
	/// <summary>
	/// A serializable closure atom whose behaviour depends on closureid. Bindings flow from the
	/// matcher methods, through env.adjoin, to the builder methods. call resumes the matching steps
	/// that were deferred through GenericInternalFunction.
	/// </summary>
	[Serializable()]
	public class QueryClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Mode 3 argument check. The argument list must hold exactly one element; that element is
		/// bound to NewFullName in a fresh frame. Returns theEmptyStream when the list is empty or
		/// longer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Start from the empty frame so that only the bindings made here reach the
			// environment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Rejects nil as well as any list with a second element, so that (a) passes while ()
			// and (a b) fail.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The element is cast to Flowable because this binding stores it as a stream value,
			// unlike the plain Sexp bindings elsewhere.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.NewFullName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Mode 3 body. Calls the ChangeModuleCallOptions function with the bound name and
		/// Globals.FALSE as its second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySingleOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list is built by cross-consing: (NewFullName FALSE). The null middle
			// argument to apply matches the other builder calls in this class.
			return env.lookupVariable(CustomMappingSymbols.ChangeModuleCallOptions).apply(env.lookupVariable(CustomMappingSymbols.NewFullName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Mode 2 argument check. The first argument must be a string that passes
		/// EvaluateStringOperand, and the rest must be exactly one element (checked later under
		/// label 2). Returns theEmptyStream for an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandsChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Each frame produced for the string is handed, through GenericInternalFunction label
			// 2, to BindOperandFrame together with the remaining arguments exp.cdr. That frame is
			// then extended with IsStaticCallQuery.
			return EvaluateStringOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
		}
		/// <summary>
		/// Continuation for label 2. Takes the arguments left after the string; exactly one must
		/// remain, and it is bound to IsStaticCallQuery in the frame from the string step. For args
		/// (s, flag), exp here is (flag).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A missing second argument or a third argument both reject the whole mode-2 call.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.IsStaticCallQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Only a StringAtom is accepted. Its characters are turned into a list so that the first
		/// character can be matched on its own; any other kind of Sexp yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			{
				return SkipKeywordAndBindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first character must equal SyntaxAtoms.DotAtom. The characters after it are bound to
		/// Rest. An empty string or a different first character returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipKeywordAndBindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil check comes first, so exp.car is never read on an empty character list.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SyntaxAtoms.DotAtom)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Drop the leading DotAtom character so that Rest holds only what follows it.
			exp = exp.cdr;
			// exp is passed twice: once as the start of the segment and once as the iseg
			// parameter.
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom that runs from exp to the end of the list. For characters
		/// (DotAtom c1 c2), Rest holds the segment (c1 c2), which can be empty when the string is
		/// only the DotAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Mode 2 body, also reached through label 3. It needs Rest and IsStaticCallQuery in env.
		/// It turns the Rest characters into a value through StringSymbol and passes that value,
		/// with the flag, to ChangeModuleCallOptions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rest.crossAppend(nil) spreads the segment's characters into StringSymbol's argument
			// list. The result is then consed in front of (IsStaticCallQuery), which forms the
			// two-element argument list.
			return env.lookupVariable(CustomMappingSymbols.ChangeModuleCallOptions).apply(env.lookupVariable(CustomMappingSymbols.StringSymbol).apply(env.lookupVariable(CustomMappingSymbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.IsStaticCallQuery).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Mode 0 argument check. There must be exactly two arguments: the first is bound to
		/// NewFullName and the second to IsStaticCallQuery. Any other length returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A length test is used here instead of the nil/cdr checks, because two elements are
			// needed.
			if (exp.Length() != 2)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Binding order follows argument order: for args (n, f), NewFullName is n and
			// IsStaticCallQuery is f.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.NewFullName, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.IsStaticCallQuery, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		/// <summary>
		/// Mode 0 body. Returns a mode-1 closure that captures env, which already has NewFullName
		/// and IsStaticCallQuery adjoined. This makes the two-argument call the step that must come
		/// before any mode-1 rewrite.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateNextClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The new closure keeps env, so later lookups of NewFullName and IsStaticCallQuery in
			// the mode-1 builders resolve against these bindings.
			return new QueryClosure3(1, env, globals);
		}
		/// <summary>
		/// Mode 1 argument check. There must be exactly one argument, the expression to rewrite; it
		/// is bound to Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Expression, exp.car));
			return cframe;
		}
		/// <summary>
		/// Mode 1 entry. Passes through to the dispatcher with the environment that holds
		/// Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDispatchEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateDispatch(env, globals);
		}
		/// <summary>
		/// Reads the head of Expression and tries six patterns in order; the first pattern whose
		/// matcher does not return theEmptyStream selects the rewrite. If none match, it reports
		/// the case and falls back to ForceSolutionsAndReturn. The environment must already bind
		/// NewFullName and IsStaticCallQuery from mode 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the bound value's first solution. Only that one expression is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(CustomMappingSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable todo = null;
			// Every matcher starts from the empty frame, so bindings from one failed pattern never
			// leak into the next.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Pattern 1: an AmpCall form with exactly two operands, where the second is an
			// AmpParamList form. For example, (AmpCall f (AmpParamList p1 p2)) binds OldFunctor=f
			// and Params=segment(p1 p2).
			if (((todo = CheckFunctorForBranch(exp, rframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The matcher's frame is adjoined so that OldFunctor and Params can be looked up
				// in the builder below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) todo.getHead());
				// Builds a FuncallKeyword call. Its arguments are the result of
				// ChangeFunctor(IsStaticCallQuery, NewFullName, OldFunctor). Next comes
				// EvaluateAlternateBranch's result, but only when IsStaticCallQuery's head is not
				// FALSE. Last comes the output of ForceArgTypes(OldFunctor, Params). When the flag
				// is FALSE, nil takes the alternate's place and adds nothing.
				return env.lookupVariable(CustomMappingSymbols.FuncallKeyword).apply(env.lookupVariable(CustomMappingSymbols.ChangeFunctor).apply(env.lookupVariable(CustomMappingSymbols.IsStaticCallQuery).crossCons(env.lookupVariable(CustomMappingSymbols.NewFullName).crossCons(env.lookupVariable(CustomMappingSymbols.OldFunctor).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((env.lookupVariable(CustomMappingSymbols.IsStaticCallQuery).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:EvaluateAlternateBranch(env, globals)).crossAppend(env.lookupVariable(CustomMappingSymbols.ForceArgTypes).apply(env.lookupVariable(CustomMappingSymbols.OldFunctor).crossCons(env.lookupVariable(CustomMappingSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			// Pattern 2 is also AmpCall, but it needs three operands, the last one equal to TRUE.
			// It is tried after pattern 1 because pattern 1 already rejects any AmpCall with a
			// third operand. For example, (AmpCall f (AmpParamList p) TRUE) reaches this branch.
			if (((todo = CheckFunctorForChain(exp, rframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) todo.getHead());
				// Same shape as pattern 1, except that CallKeyword is used instead of
				// FuncallKeyword and the optional extra argument comes from EvaluateAdjoinedHead.
				return env.lookupVariable(CustomMappingSymbols.CallKeyword).apply(env.lookupVariable(CustomMappingSymbols.ChangeFunctor).apply(env.lookupVariable(CustomMappingSymbols.IsStaticCallQuery).crossCons(env.lookupVariable(CustomMappingSymbols.NewFullName).crossCons(env.lookupVariable(CustomMappingSymbols.OldFunctor).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((env.lookupVariable(CustomMappingSymbols.IsStaticCallQuery).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:EvaluateAdjoinedHead(env, globals)).crossAppend(env.lookupVariable(CustomMappingSymbols.ForceArgTypes).apply(env.lookupVariable(CustomMappingSymbols.OldFunctor).crossCons(env.lookupVariable(CustomMappingSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			// Pattern 3: an AmpDot form with exactly two operands. The whole form, not its parts,
			// ends up in OldFunctor through the label 1 continuation.
			if (((todo = ChainFlatMapOperand(exp, rframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) todo.getHead());
				// The result is just the ChangeFunctor call on (IsStaticCallQuery NewFullName
				// OldFunctor), where OldFunctor is the entire AmpDot form.
				return env.lookupVariable(CustomMappingSymbols.ChangeFunctor).apply(env.lookupVariable(CustomMappingSymbols.IsStaticCallQuery).crossCons(env.lookupVariable(CustomMappingSymbols.NewFullName).crossCons(env.lookupVariable(CustomMappingSymbols.OldFunctor).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			// Pattern 4: an AmpId form with exactly one operand, which is bound to X.
			if (((todo = CheckFunctorForOptional(exp, rframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) todo.getHead());
				// The operand bound to X is not used here; the AmpId form is replaced by IdKeyword
				// applied to the new name alone.
				return env.lookupVariable(CustomMappingSymbols.IdKeyword).apply(env.lookupVariable(CustomMappingSymbols.NewFullName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			// A &paramlist expression becomes a funcall of the new name, with the original
			// parameters passed through ArrowResult.
			if (((todo = CheckFunctorForSegment(exp, rframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) todo.getHead());
				// The new name is first wrapped by IdKeyword, and that result becomes the
				// FuncallKeyword target.
				return env.lookupVariable(CustomMappingSymbols.FuncallKeyword).apply(env.lookupVariable(CustomMappingSymbols.IdKeyword).apply(env.lookupVariable(CustomMappingSymbols.NewFullName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.ArrowResult).apply(env.lookupVariable(CustomMappingSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// Pattern 5: an AndAssignOperator form with exactly two operands, bound to OldFunctor
			// and NewValue.
			if (((todo = CheckFunctorForTwoArgs(exp, rframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) todo.getHead());
				// Builds an AssignOperator call from two arguments: the ChangeFunctor result for
				// OldFunctor, and ArrowResult applied to NewValue.
				return env.lookupVariable(CustomMappingSymbols.AssignOperator).apply(env.lookupVariable(CustomMappingSymbols.ChangeFunctor).apply(env.lookupVariable(CustomMappingSymbols.IsStaticCallQuery).crossCons(env.lookupVariable(CustomMappingSymbols.NewFullName).crossCons(env.lookupVariable(CustomMappingSymbols.OldFunctor).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.ArrowResult).apply(env.lookupVariable(CustomMappingSymbols.NewValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// No pattern matched. An empty frame is adjoined so that the fallback runs with the
			// same environment shape as the other branches.
			todo = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) todo.getHead());
			return ForceSolutionsAndReturn(env, globals);
		}
		/// <summary>
		/// Fallback for an unmatched expression. It first calls ReportErrorToConsole with
		/// (InvalidCaseAtom Expression NewFullName), then returns ArrowResult applied to the
		/// original Expression and to the result of WithoutMapArrow called with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceSolutionsAndReturn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes the report call run now; without it, the report's stream
			// result is never consumed and nothing would be evaluated.
			env.lookupVariable(CustomMappingSymbols.ReportErrorToConsole).apply(SyntaxAtoms.InvalidCaseAtom.crossCons(env.lookupVariable(CustomMappingSymbols.Expression).crossCons(env.lookupVariable(CustomMappingSymbols.NewFullName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// The expression is returned unrewritten, paired with the WithoutMapArrow value.
			return env.lookupVariable(CustomMappingSymbols.ArrowResult).apply(env.lookupVariable(CustomMappingSymbols.Expression).crossCons(env.lookupVariable(CustomMappingSymbols.WithoutMapArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for pattern 5. wfeFunctorCheckExpression yields null unless exp is headed by
		/// AndAssignOperator; a non-null result is treated as a compound whose cdr holds the
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AndAssignOperator)) != null)
			{
				return BindTwoOperandFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands. It binds the first to OldFunctor and the second to
		/// NewValue, and returns theEmptyStream for any other count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() != 2)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.OldFunctor, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.NewValue, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		/// <summary>
		/// Matcher for pattern 6. Any number of operands, including none, is accepted after an
		/// AmpParamList head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpParamList)) != null)
			{
				return BindSegmentOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the operand list as both the segment start and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a SegmentAtom covering all operands from exp to the end. For
		/// (AmpParamList a b), Params is segment(a b); for a bare (AmpParamList), it is an empty
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Matcher for pattern 4: requires an AmpId head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForOptional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpId)) != null)
			{
				return BindOptionalOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one operand and binds it to X; zero operands or two or more return
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.X, exp.car));
			return cframe;
		}
		/// <summary>
		/// Matcher for pattern 3. The AmpDot check runs first, and each frame it yields is passed
		/// through label 1 to BindSexpOperand along with the original, unstripped exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainFlatMapOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newCase = null;
			
newCase = CheckFunctorForPair(exp, cframe, env, globals);
// exp is captured here before any stripping, so the continuation binds the whole AmpDot form
// rather than its operands.
return newCase.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, env, globals));
		}
		/// <summary>
		/// Continuation for label 1. Adds OldFunctor, bound to the full matched expression, to the
		/// frame holding ASymbol and BSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexpOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.OldFunctor, exp));
			return cframe;
		}
		/// <summary>
		/// AmpDot head check used by pattern 3; the operands go to BindPairOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpDot)) != null)
			{
				return BindPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands, bound to ASymbol and BSymbol in that order. For (AmpDot a
		/// b), ASymbol=a and BSymbol=b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() != 2)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.ASymbol, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.BSymbol, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		/// <summary>
		/// Gives pattern 2 its optional extra call argument. If OldFunctor's head is an AmpDot form
		/// with two operands, it returns ArrowResult applied to the first operand; otherwise it
		/// returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAdjoinedHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(CustomMappingSymbols.OldFunctor).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable todo = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The match runs on OldFunctor, not on Expression. This is why OldFunctor must already
			// be adjoined by the pattern 2 frame.
			if (((todo = CheckFunctorForAdjoin(exp, rframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) todo.getHead());
				return env.lookupVariable(CustomMappingSymbols.ArrowResult).apply(env.lookupVariable(CustomMappingSymbols.ASymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			todo = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Returning Compound.nil, not theEmptyStream, lets the caller's crossAppend add zero
			// elements rather than producing no solution.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Same AmpDot head check as CheckFunctorForPair, used when building pattern 2's extra
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForAdjoin(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpDot)) != null)
			{
				return BindAdjoinOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands and binds them to ASymbol and BSymbol; only ASymbol is
		/// read by EvaluateAdjoinedHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAdjoinOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() != 2)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.ASymbol, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.BSymbol, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		/// <summary>
		/// Matcher for pattern 2: requires an AmpCall head, and the operand checks follow in
		/// BindChainOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpCall)) != null)
			{
				return BindChainOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first operand to OldFunctor. It then needs a second operand shaped like an
		/// AmpParamList form, and the operands after that are checked through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChainOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.OldFunctor, exp.car));
			exp = exp.cdr;
			// An AmpCall with only a functor operand has no parameter list, so it fails here.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Each Params frame is passed to ReturnFrameIfNotTrue with the operands left after the
			// parameter list (exp.cdr).
			return CheckFunctorForOperands(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
		}
		/// <summary>
		/// Continuation for label 0. Keeps the frame only if exactly one operand remains and it
		/// equals Globals.TRUE under equalp. An empty remainder, extra operands or any other value
		/// return theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// AmpParamList head check for pattern 2's second operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpParamList)) != null)
			{
				return BindRemainingOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the operand list as both the segment start and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentOperandFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to every operand of the parameter-list form as one segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Gives pattern 1 its optional extra argument, in the same way as EvaluateAdjoinedHead.
		/// For an OldFunctor of (AmpDot a b), it returns ArrowResult(a); otherwise it returns
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(CustomMappingSymbols.OldFunctor).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable todo = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((todo = CheckFunctorForAlternate(exp, rframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) todo.getHead());
				return env.lookupVariable(CustomMappingSymbols.ArrowResult).apply(env.lookupVariable(CustomMappingSymbols.ASymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			// Compound.nil keeps the caller's argument list intact when OldFunctor is not an
			// AmpDot pair.
			todo = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// AmpDot head check used by pattern 1's optional argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpDot)) != null)
			{
				return BindAlternateOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands, bound to ASymbol and BSymbol in order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() != 2)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.ASymbol, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.BSymbol, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		/// <summary>
		/// Matcher for pattern 1: requires an AmpCall head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpCall)) != null)
			{
				return BindBranchOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first operand to OldFunctor, then needs exactly one more operand, which must
		/// be an AmpParamList form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.OldFunctor, exp.car));
			exp = exp.cdr;
			// A third operand makes pattern 1 fail, so that the input is left for pattern 2.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The parameter-list check is made directly here, with no deferred continuation, since
			// nothing follows it.
			return CheckFunctorForTail(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// AmpParamList head check for pattern 1's second operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpParamList)) != null)
			{
				return BindTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the operand list as both the segment start and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTailFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to the parameter list's operands as one segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Resumes a matching or building step that was deferred through GenericInternalFunction,
		/// with arg as the frame produced so far. For labels 0–2, state holds the captured
		/// expression, environment and globals in that order. For label 3, it holds only globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Label 3 comes from mode 2 under CallXOperator. It adjoins each frame to the
				// closure's own env and builds the module-call options from it; the adjoined
				// environment is kept in InternalFunction.addjoinresult first.
				case 3:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); result = ApplyJoinedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);  break; 
				// Label 2 comes from EvaluateOperandsChain: state[0] is the argument list left
				// after the string.
				case 2:  result = BindOperandFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; 
				// Label 1 comes from ChainFlatMapOperand: state[0] is the full AmpDot expression.
				case 1:  result = BindSexpOperand((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; 
				// Label 0 comes from BindChainOperands: state[0] holds the operands after the
				// parameter list.
				case 0:  result = ReturnFrameIfNotTrue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; 
			}
			return result;
		}
		/// <summary>
		/// Selects the entry mode in apply, 0 to 3. It is set by the constructor and carried over
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to the base ClosureAtom and becomes the env field read by apply and call. The
		/// globals parameter is not stored.
		/// </summary>
		public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid. Each mode first checks and binds args; only when that does not
		/// return theEmptyStream does it adjoin the frame's head and run the mode's builder. exp is
		/// the caller-supplied value used to choose the rejection behaviour below and, in mode 2,
		/// how many frames to use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundframes = null;
			switch (this.closureid)
			{
				// Mode 1: rewrite a single expression using the name and flag that mode 0 bound.
				case 1: 
					boundframes = BindFirstOperand(args, env, globals); 
					if (boundframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateDispatchEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) boundframes.getHead()), globals);
					}
					break;
				
				// Mode 3: module-call options for a single name with a FALSE flag.
				case 3: 
					boundframes = BindSingleOperandFrame(args, env, globals); 
					if (boundframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ApplySingleOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) boundframes.getHead()), globals);
					}
					break;
				
				// Mode 2: module-call options from a string that starts with DotAtom, plus a flag.
				case 2: 
					boundframes = EvaluateOperandsChain(args, env, globals); 
					if (boundframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Unless exp is CallXOperator, only the first frame's head is used and the
						// result is built once.
						if (exp != CustomMappingSymbols.CallXOperator)
						{
							result = ApplyJoinedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) boundframes.getHead()), globals);
						}
						else
						{
							// Under CallXOperator, every frame from the string match gets its own
							// result through label 3, and only globals is captured.
							result = boundframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, globals));
						}
					}
					break;
				
				// Mode 0: take the name and flag and return a mode-1 closure.
				case 0: 
					boundframes = BindTwoOperands(args, env, globals); 
					if (boundframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = CreateNextClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) boundframes.getHead()), globals);
					}
					break;
				
			}
			// The arguments did not fit the mode's shape. The outcome depends on exp: empty stream
			// for CallXOperator, exp itself for any other SymbolAtom, and an
			// OutOfTheLanguageException for anything else.
			if (boundframes == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == CustomMappingSymbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol is returned unchanged as the result.
					result = exp;
				}
				else
				{
					// Any other non-matching input is outside the forms this closure accepts, so
					// it raises an error.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a closure with the same mode bound to a different environment. Globals is passed
		/// as null, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure3(this.closureid, env, null);
		}
		
	}
}
