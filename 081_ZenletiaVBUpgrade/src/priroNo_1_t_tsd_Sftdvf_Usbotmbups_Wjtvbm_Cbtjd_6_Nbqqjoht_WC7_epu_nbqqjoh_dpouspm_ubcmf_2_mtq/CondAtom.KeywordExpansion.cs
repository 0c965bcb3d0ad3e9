/*
 * Matches parsed s-expressions against expected shapes and builds replacement expressions from the
 * bindings it finds. Each matcher returns the frame it was given, or a frame extended with new
 * bindings, as its one solution, and returns KStream.theEmptyStream when nothing matches. Callers
 * can then chain the results with flatmap or interleave. Functor checks strip the head of a
 * compound and pass its argument list to a binder that tests the list's length and contents. List
 * walkers match the first element and hand the tail, together with env and globals, to numbered
 * GenericInternalFunction continuations. The builders look up operators in env, apply them to cons
 * lists ending in Compound.nil, and return the resulting expression.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	public partial class CondAtom : ClosureAtom
	{

		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before matching is captured and packed into the promise, so the
			// deferred branch starts from the caller's frame and not from any bindings the first
			// match produced.
			Frame formerCframe = cframe;
			Flowable out_3 = null;
			out_3 = MatchFirstKeyword(exp, cframe, env, globals);
			// Interleaving takes solutions from the immediate match and from the deferred promise
			// in turn, so neither branch can starve the other.
			return out_3.interleave(new GenericPromise(this, 42, new object[]{exp, formerCframe, env, globals}));
		}
		
		
		public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Equality here is structural (equalp), not by reference; a match adds no bindings and
			// returns cframe unchanged.
			if (!exp.equalp(ControlNameTable.VbMdiFormTypeName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ControlNameTable.VbFormTypeName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			// A condition that is still symbolic cannot be folded, so it fails loudly instead of
			// yielding a stream.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		public Flowable ExecuteQuery(Environment env, Globals globals)
		{
			// LogEwi is called with a list of LogmObjNotUpgraded, UnloadName and the formatted
			// CtrlArray. forceAllSolutions runs it eagerly, so the log entry is written before the
			// replacement is built, even though its result is discarded.
			env.lookupVariable(ParserSymbols.LogEwi).apply(env.lookupVariable(ParserSymbols.LogmObjNotUpgraded).crossCons(ControlNameTable.UnloadName.crossCons(MUtils.the_sexecuting(ParserSymbols.GetExpr, env.lookupVariable(ParserSymbols.FormatExpression)).apply(env.lookupVariable(ParserSymbols.CtrlArray).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// Builds CallKeyword applied to DotKeyword(ToRes(X), IdKeyword((UnloadName))). The
			// one-element compound is created on first use and cached in
			// ControlNameTable.UnsetCompound15, so later calls reuse it.
			return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound15 ?? (ControlNameTable.UnsetCompound15 = new Compound(ControlNameTable.UnloadName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty frame, not a caller's frame, so Parent is the only binding in
			// the result.
			Frame uu = PairFrame.nil;
			// Only a one-element list matches. For example, (a) yields Parent=a, while () and (a
			// b) yield no solution.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				uu = uu.addBinding(new Binding(ParserSymbols.Parent, exp.car));
				return uu;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means exp is a compound headed by the CallType functor, and its
			// cdr is the argument list that is passed on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) != null)
			{
				return ProcessArgumentList2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessArgumentList2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first argument must be a DotType form. Each frame it produces is fed to
				// continuation 41 together with the remaining arguments, and an empty list has no
				// solutions.
				return ExpandFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 41, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessFunctorList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// Same walk as ProcessArgumentList2, but the first element must match
				// ExpandSecondFunctor and the tail goes to continuation 40.
				return ExpandSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 40, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckFalseLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on a one-element list whose element equalp Globals.TRUE, and adds no
			// bindings.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && (exp.car.equalp(Globals.TRUE)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) != null)
			{
				// A ParamListType form matches only if it has no arguments at all.
				return CheckEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null)
			{
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For (a b) the result binds X=a and Y=b, while
			// (a) or (a b c) give no solution.
			if (exp.Length() == 2)
			{
				// addBinding's result is assigned back, so the returned frame carries both
				// bindings.
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExecuteAndDispatch(Environment env, Globals globals)
		{
			// Same eager log step as ExecuteQuery, done before the goal that decides the
			// replacement.
			env.lookupVariable(ParserSymbols.LogEwi).apply(env.lookupVariable(ParserSymbols.LogmObjNotUpgraded).crossCons(ControlNameTable.UnloadName.crossCons(MUtils.the_sexecuting(ParserSymbols.GetExpr, env.lookupVariable(ParserSymbols.FormatExpression)).apply(env.lookupVariable(ParserSymbols.CtrlArray).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return SolveGoal(env, globals);
		}
		
		public Flowable SolveGoal(Environment env, Globals globals)
		{
			// Looks up the type recorded for CtrlArray through GetTypeName over the symbol table,
			// and keeps only the first solution.
			Sexp body = MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.CtrlArray).crossCons(Compound.nil), null, globals).getHead();
			Flowable frames = null;
			Frame theEmptyFrame = PairFrame.nil;
			// The looked-up type must have the TypeType form with ControlArrayMarker as its first
			// argument. A mismatch falls through to the generic rewrite below.
			if ((frames = ExpandHeadFunctor(body, theEmptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first matching frame is adjoined, and this must happen before the test
				// below, because that test reads TypeSymbol, which the match just bound.
				env = env.adjoin((Frame) frames.getHead());
				// The test asks whether the type bound to TypeSymbol equals the type of the
				// CallType expression (CtrlArray, ParamListType(Idx)). Any first result other than
				// Globals.FALSE counts as true.
				if (env.lookupVariable(ParserSymbols.EqualPredicate).apply(env.lookupVariable(ParserSymbols.TypeSymbol).crossCons(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.CallType).apply(env.lookupVariable(ParserSymbols.CtrlArray).crossCons(env.lookupVariable(ParserSymbols.ParamListType).apply(env.lookupVariable(ParserSymbols.Idx).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					// When the types match, the result is a CallKeyword whose first argument is
					// DotKeyword(ToRes(CtrlArray), IdKeyword((UnloadName))) and whose second is
					// ToRes(Idx).
					return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.CtrlArray).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound15 ?? (ControlNameTable.UnsetCompound15 = new Compound(ControlNameTable.UnloadName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Idx).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					// Otherwise the result is CallKeyword(IdKeyword((UnloadName)),
					// FuncallKeyword(ToRes(CtrlArray), ToRes(Idx))).
					return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound15 ?? (ControlNameTable.UnsetCompound15 = new Compound(ControlNameTable.UnloadName, Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.FuncallKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.CtrlArray).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Idx).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
			}
			else
			{
				// With no match, env is still extended with an empty frame, so the rewrite runs in
				// an environment of the same depth as in the matched case.
				frames = PairFrame.nil;
				env = env.adjoin((Frame) frames.getHead());
				return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound15 ?? (ControlNameTable.UnsetCompound15 = new Compound(ControlNameTable.UnloadName, Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.FuncallKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.CtrlArray).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Idx).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
		}
		
		public Flowable ExpandHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Strips a TypeType head and passes its arguments to BindNamedArgument.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeType)) != null)
			{
				return BindNamedArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindNamedArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// There must be exactly two arguments, and the first must equalp ControlArrayMarker.
			// Only the second is bound, as TypeSymbol.
			if (exp.Length() == 2)
			{
				if (!(exp.car.equalp(ControlNameTable.ControlArrayMarker)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(ParserSymbols.TypeSymbol, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandRestFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Strips a CallType head and passes its arguments to ProcessArgumentPair.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) != null)
			{
				return ProcessArgumentPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// X takes the first argument. An empty list fails before anything is bound.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// At least two arguments are needed. The second is matched by ProcessExpression,
				// and each resulting frame goes to continuation 39 with the remaining tail. For
				// example, (a b c) binds X=a, matches b, and passes (c) on.
				return ProcessExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 39, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
