/*
 * Pattern matchers and rewrite bodies over s-expression terms, working on frames, environments and
 * result streams. Each Match method tests a term's functor with
 * WfeHelper.wfeFunctorCheckExpression and passes the argument list to its paired Args method. The
 * Args method checks the list's length and any literal atoms, adds bindings to the candidate
 * frame, and returns that frame as the result, or KStream.theEmptyStream when the shape does not
 * fit. The two Body methods take the first result of a lookup, try matchers against an empty
 * PairFrame, adjoin the first matching frame to the environment and evaluate code that reads the
 * bound variables. Callers here detect failure by reference comparison with theEmptyStream, and
 * each failing path in this file returns that shared object.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region Methods

		/// <summary>
		/// Succeeds only for a term with functor IdType whose single argument equals
		/// ControlNameTable.ControlsName. The returned frame is cframe unchanged, since nothing is
		/// bound; any other term yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlsId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result means the functor matched; it is stored back into exp so that the
			// cast to Compound can reach its cdr, the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)) != null)
			{
				return MatchControlsIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument equal to ControlsName: the list must be non-empty and its
		/// cdr must be nil. For example (ControlsName) passes, while (), (Other) and (ControlsName
		/// x) all fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlsIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(ControlNameTable.ControlsName) ) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Delegates straight to ResolveControlsTypeBody with the same environment and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveControlsType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveControlsTypeBody(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveControlsTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up SymbolTableName and wraps it with GetModule through the_sexecuting, then
			// applies the result to a one-element list holding the value of Controls. Only the
			// head of the resulting stream is kept, so any further solutions are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp evalConstant_0 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetModule, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Controls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame evalConstantFrame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The match result is assigned inside the condition. Any non-empty result means the
			// looked-up term is a bare (LocalShift) term, and the method then yields Compound.nil.
			if (!( (evalConstantFlowable_0 = MatchLocalShift(evalConstant_0, evalConstantFrame_0, env, globals) ) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) )
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				// In this branch the matcher's result is replaced by the empty PairFrame, so the
				// environment is extended by a frame with no bindings.
				evalConstantFlowable_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evalConstantFlowable_0.getHead());
				// MeType is applied to an empty argument list in the extended environment, and its
				// stream is returned as this method's result.
				return env.lookupVariable(ParserSymbols.MeType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}
		
		/// <summary>
		/// Matches a LocalShift term with no arguments at all; the bindings in cframe pass through
		/// untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalShift(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.LocalShift)) != null)
			{
				return MatchLocalShiftArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalShiftArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list must be empty; (LocalShift) succeeds, while (LocalShift x) returns
			// theEmptyStream.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds a new frame from the empty PairFrame rather than from a caller frame, so the
		/// result holds only the Ctrls binding. The list must have exactly one element: (c) gives
		/// {Ctrls: c}, while () or (c d) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCtrls(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame evalConstantFrame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				evalConstantFrame_0 = evalConstantFrame_0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Ctrls, exp.car));
				return evalConstantFrame_0;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetCtrls(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns whatever Ctrls is bound to in env, which is the variable that BindCtrls
			// binds.
			return env.lookupVariable(ParserSymbols.Ctrls);
		}
		
		/// <summary>
		/// Matches a CallType term and hands its whole argument list to MatchCallArgs along with
		/// the caller's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) != null)
			{
				return MatchCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list fails at once. Otherwise the first argument must be a Dot
			// term of the form checked by MatchControlsItemDot.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_0 = MatchControlsItemDot(exp.car, cframe, env, globals);
				// flatmap runs internal function 23 of this evaluator on each frame that the first
				// argument produced. The remaining arguments, env and globals are carried in the
				// object array, so the rest of the list is matched only against frames that
				// survived the first argument.
				return evalConstantFlowable_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Unlike BindCtrls and BindExpression, this extends the caller's cframe, so earlier
		/// bindings survive. For example, (p) yields cframe plus {Parameters: p}, while () or (p q)
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Parameters, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a DotType term whose arguments are an arbitrary prefix followed by (IdType
		/// ItemName). The prefix is bound to Controls.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlsItemDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null)
			{
				return MatchControlsItemDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlsItemDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first argument is bound to Controls with no check on its form, and the list is
			// shifted to the remaining arguments.
			Boolean evalConstantB_0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!evalConstantB_0)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Controls, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the shift, exactly one argument must remain. (DotType obj (IdType ItemName))
			// gives cframe plus {Controls: obj}, whereas (DotType obj) fails here because the
			// remaining list is nil.
			evalConstantB_0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!evalConstantB_0)
			{
				// The last argument decides the match: only an IdType term naming ItemName lets
				// the frame with the Controls binding through.
				return MatchItemId(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks that the term's functor is IdType, then passes its arguments to MatchItemIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)) != null)
			{
				return MatchItemIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one argument equal to ControlNameTable.ItemName; the frame is
			// returned as it came in.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(ControlNameTable.ItemName) ) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts from the empty PairFrame and binds Expression to the single list element. For
		/// example, (e) yields {Expression: e}, and any other length yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame evalConstantFrame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				evalConstantFrame_0 = evalConstantFrame_0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, exp.car));
				return evalConstantFrame_0;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Delegates straight to ConvertCountBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertCount(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ConvertCountBody(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertCountBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The term to rewrite is the first result of the Expression variable, which is the
			// binding that BindExpression creates.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp evalConstant_0 = env.lookupVariable(ParserSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame evalConstantFrame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The call form is tried first against an empty frame, and the match result is kept in
			// evalConstantFlowable_0 for the adjoin step below.
			Boolean evalConstantB_0 = (evalConstantFlowable_0 = MatchCountCall(evalConstant_0, evalConstantFrame_0, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!evalConstantB_0)
			{
				// Only the head frame of the match is adjoined, so the emit method sees the
				// bindings from the first successful match and no others.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evalConstantFlowable_0.getHead());
				return EmitCountFromCall(env, globals);
			}
			// The dot form is tried only when the call form gave theEmptyStream, using the same
			// empty starting frame.
			evalConstantB_0 = (evalConstantFlowable_0 = MatchCountDot(evalConstant_0, evalConstantFrame_0, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!evalConstantB_0)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evalConstantFlowable_0.getHead());
				return EmitCountFromDot(env, globals);
			}
			evalConstantFlowable_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// When neither form matches, the method returns Compound.nil instead of a rewritten
			// term.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Reads XSymbol from env, which holds the prefix bound by MatchCountDotArgs once its frame
		/// has been adjoined. For example, if X is obj, the result is DotKeyword applied to the
		/// ToRes result for obj and IdKeyword applied to (CountName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitCountFromDot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls LogEwi with LogmErrorBehaviorDifferent and ControlsCollectionName as
			// arguments. forceAllSolutions drains that stream, so the logging runs before the
			// result is built rather than being left unevaluated.
			env.lookupVariable(ParserSymbols.LogEwi).apply(env.lookupVariable(ParserSymbols.LogmErrorBehaviorDifferent).crossCons((ControlNameTable.ControlsCollectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_0_0 = env.lookupVariable(ParserSymbols.DotKeyword);
			// ToRes is applied to a one-element list holding the value of XSymbol; its stream
			// becomes the first argument of DotKeyword.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_1_0 = env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_2_0 = env.lookupVariable(ParserSymbols.IdKeyword);
			// The one-element list (CountName) is cached in ControlNameTable.UnsetCompound07. The
			// first call to reach this point builds and stores it, later calls reuse it, and
			// EmitCountFromCall shares the same field.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound evalConstantCompound_0_0__1_0__2_0 = ControlNameTable.UnsetCompound07;
			if (evalConstantCompound_0_0__1_0__2_0 == null)
			{
			evalConstantCompound_0_0__1_0__2_0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.CountName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ControlNameTable.UnsetCompound07 = evalConstantCompound_0_0__1_0__2_0;
			}
			// The crossCons chain builds the two-element argument list (ToRes result, IdKeyword
			// result) ending in nil, and DotKeyword's stream is returned as the rewrite.
			return evalConstantFlowable_0_0.apply(evalConstantFlowable_1_0.crossCons(evalConstantFlowable_2_0.apply(evalConstantCompound_0_0__1_0__2_0, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Accepts a DotType term whose arguments are an arbitrary prefix followed by (IdType
		/// CountName), binding the prefix to XSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCountDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null)
			{
				return MatchCountDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCountDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first argument is bound to XSymbol without any check on its shape, and the list
			// is then shifted to the remaining arguments.
			Boolean evalConstantB_0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!evalConstantB_0)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Exactly one argument must remain. (DotType obj (IdType CountName)) gives {XSymbol:
			// obj}, whereas an extra trailing argument makes the cdr non-nil and the match fails.
			evalConstantB_0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!evalConstantB_0)
			{
				return MatchCountId(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks that the term's functor is IdType, then passes its arguments to MatchCountIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCountId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)) != null)
			{
				return MatchCountIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCountIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one argument equal to ControlNameTable.CountName, returning cframe
			// unchanged on success.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(ControlNameTable.CountName) ) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds the same output and log entry as EmitCountFromDot. It also reads XSymbol from
		/// env, so the frame adjoined after MatchCountCall must provide that binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitCountFromCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(ParserSymbols.LogEwi).apply(env.lookupVariable(ParserSymbols.LogmErrorBehaviorDifferent).crossCons((ControlNameTable.ControlsCollectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_0_0 = env.lookupVariable(ParserSymbols.DotKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_1_0 = env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_2_0 = env.lookupVariable(ParserSymbols.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound evalConstantCompound_0_0__1_0__2_0 = ControlNameTable.UnsetCompound07;
			if (evalConstantCompound_0_0__1_0__2_0 == null)
			{
			evalConstantCompound_0_0__1_0__2_0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.CountName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ControlNameTable.UnsetCompound07 = evalConstantCompound_0_0__1_0__2_0;
			}
			return evalConstantFlowable_0_0.apply(evalConstantFlowable_1_0.crossCons(evalConstantFlowable_2_0.apply(evalConstantCompound_0_0__1_0__2_0, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matches a CallType term; its arguments go to MatchCountCallArgs together with the empty
		/// frame supplied by ConvertCountBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCountCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) != null)
			{
				return MatchCountCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCountCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list fails. Otherwise the first argument goes through
			// EvaluateBindings with the current frame.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_0 = EvaluateBindings(exp.car, cframe, env, globals);
				// Each frame produced for the first argument is passed to internal function 22,
				// together with the remaining arguments, env and globals. That function decides
				// how the rest of the list must look.
				return evalConstantFlowable_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first element of the list must be a ParamListType term with no arguments. The rest
		/// of the list is then handed to internal function 21 for each surviving frame, and an
		/// empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingEmptyParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalConstantFlowable_0 = MatchEmptyParamList(exp.car, cframe, env, globals);
				return evalConstantFlowable_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one element equal to Globals.TRUE. For example, (TRUE) returns
			// cframe unchanged, while (TRUE x) or any other atom gives theEmptyStream.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Checks that the functor is ParamListType, then passes its arguments to
			// MatchEmptyParamListArgs.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) != null)
			{
				return MatchEmptyParamListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only when the parameter list has no entries; (ParamListType a) fails, so
			// this matches an empty list and nothing else.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		#endregion
	}
}
