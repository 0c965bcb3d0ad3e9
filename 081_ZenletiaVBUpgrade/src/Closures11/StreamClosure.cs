/*
 * Rewrites parsed expression trees into new call trees. Four rewrite procedures share one class,
 * and the constructor's id picks which one apply runs. apply first binds the argument list into a
 * frame, then runs a body in the closure's environment extended by that frame. Each body matches
 * the bound Expression against patterns; a match yields a Frame of bindings and a failed match
 * yields KStream.theEmptyStream. Patterns that can match more than one way return streams, and
 * their continuations come back through call by an integer label. Output nodes come from functions
 * looked up in the environment and applied to lists built with crossCons.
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

namespace Zenletia.VBUpgrade.Closures11
{
	/// <summary>
	/// A closure whose apply behaviour is fixed by closureid (0–3). Each id pairs a binder that
	/// accepts exactly one argument with a body that pattern-matches that argument. A Frame is
	/// returned wherever a Flowable is expected, so the frame acts as a one-solution stream of
	/// match bindings.
	/// </summary>
	[System.Serializable()]
	public class StreamClosure:ClosureAtom
	{
		/// <summary>
		/// Binder for id 3: builds a fresh frame that holds the single argument under Args. It
		/// returns the empty stream for an argument list of any other length.
		/// </summary>
		public Flowable BindArgumentFrame(Compound exp,Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// The test passes only when exp has one element: for (a) it is non-nil with a nil
			// tail, while () and (a b) both fail.
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Args, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				// The empty stream tells apply that the arity check failed, and apply then takes
				// its fallback path.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 3: it ignores the bound Args and always applies the IdKeyword function to
		/// the same one-element list, so every call yields an equivalent identifier node.
		/// </summary>
		public Flowable ApplyCachedArgs(Environment env,Globals globals)
		{
			Flowable comp = env.lookupVariable(KeywordSymbols.IdKeyword);
			Compound exp;
			// The list is built once and stored in a static field of VisualBasicAliasTable, so
			// later calls reuse the same Compound instance.
			if (VisualBasicAliasTable.NperVbaCompound != null)
				exp = VisualBasicAliasTable.NperVbaCompound;
			else
				@exp = VisualBasicAliasTable.NperVbaCompound = new Compound((Sexp) VisualBasicAliasTable.SystemDateTimeNowName, Compound.nil);
			// Passes null as the second argument, unlike apply's own callers, which pass the
			// original expression for its fallback handling.
			return comp.apply(exp, null, globals);
		}
		/// <summary>
		/// Binder for id 2: same one-argument check as BindArgumentFrame, but binds the argument
		/// under Expression, which EvaluateBody reads.
		/// </summary>
		public Flowable BindSecondArgumentFrame(Compound exp,Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateHead(Environment env,Globals globals)
		{
			return EvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Body for id 2: rewrites a two-path parameter list into a call of a fixed identifier. The
		/// call gets the two paths, each passed through ToRes. If the pattern does not match, it
		/// returns Compound.nil.
		/// </summary>
		public Flowable EvaluateBody(Environment env,Globals globals)
		{
			Sexp expression = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable matchresult = null;
			Frame fr = PairFrame.nil;
			// Only the first solution is used (getHead below), even though EvaluateInterleaved can
			// produce several.
			if ((matchresult = EvaluateInterleaved(expression, fr, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the match frame makes OldPathname and NewPathname visible to the
				// lookups below.
				env = env.adjoin((Frame) matchresult.getHead());
				Flowable header = env.lookupVariable(KeywordSymbols.CallKeyword);
				Flowable apply = env.lookupVariable(KeywordSymbols.IdKeyword);
				Compound iseg;
				// Cached the same way as in ApplyCachedArgs, but in its own static field with its
				// own symbol.
				if (VisualBasicAliasTable.DateTimeNowCompound != null)
					iseg = VisualBasicAliasTable.DateTimeNowCompound;
				else
					iseg = VisualBasicAliasTable.DateTimeNowCompound = new Compound((Sexp) VisualBasicAliasTable.NameKey, Compound.nil);
				Flowable othervar = apply.apply(iseg, null, globals);
				// Builds the two-element argument list (ToRes(OldPathname) ToRes(NewPathname)).
				// Each ToRes call receives a one-element list holding the bound path.
				Flowable tmp = env.lookupVariable(KeywordSymbols.ToRes).
					apply(env.lookupVariable(KeywordSymbols.OldPathname).
					      crossCons(Compound.nil), null, globals)
					.crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(
						env.lookupVariable(KeywordSymbols.NewPathname).crossCons(Compound.nil),null,globals).crossCons(Compound.nil));
				// Result shape: CallKeyword applied to (id old new), where id comes from IdKeyword
				// applied to the cached list.
				return header.apply(othervar.crossCons(tmp),null,globals);
			}
			else
			{
				matchresult = PairFrame.nil;
				// Returning Compound.nil rather than the empty stream means apply still counts
				// this as handled and does not fall back.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Produces the solutions of two alternative patterns merged by interleave. The direct
		/// pattern comes first: a ParamListType node with exactly two elements. The second pattern
		/// is a CallType node whose second argument has that shape.
		/// </summary>
		public Flowable EvaluateInterleaved(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe = cframe;
			Flowable left = null;
			left = EvaluateFunctorPair(exp,cframe,env,globals);
			// The CallType alternative is wrapped in a promise (label 8, routed through call), so
			// it is computed only when the stream reaches it. The saved state must match the cast
			// order in call.
			return left.interleave(new GenericPromise(this, 8, new object[]{exp,tmpframe,env,globals}));
		}
		
		public Flowable EvaluateMatched(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchCdrExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exp passes the CallType functor check. It then hands the list after
		/// the checked node's head to FlatMapRest.
		/// </summary>
		public Flowable MatchCdrExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.CallType)) != null)
			{
				return FlatMapRest(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Given a CallType argument list, it skips the first element and requires a second one
		/// that matches EvaluateFunctorArgument. Any elements after that are passed along
		/// unchecked. For (f p) the second element p is tested; for (f) or () the result is empty.
		/// </summary>
		public Flowable FlatMapRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!((object) exp == (object) Compound.nil))
			{
				// Each frame from the pair match is fed, through label 7, into EvaluateSegment
				// together with the remaining elements. The elements are walked with that frame.
				return EvaluateFunctorArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return EvaluateSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks exp element by element, threading a frame through ReturnFrame. iseg carries the
		/// segment start through the continuation state but is not read here.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp = cframe;
			while (!((object) exp == (object) Compound.nil))
			{
				if ((result = ReturnFrame(exp.car, temp, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A one-solution result is consumed inline. A multi-solution result suspends
					// the loop, and label 6 resumes it for each solution with the unconsumed tail.
					if (result.isSingletonStream())
					{
						temp = (Frame) result.getHead();
					}
					else
					{
						return result.flatmap(new GenericInternalFunction(this, 6, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					// Reached only when an element fails. FinishSequence then returns the empty
					// stream, because exp is still non-nil.
					return FinishSequence(exp, cframe, env, globals);
				}
			}
			return FinishSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts every element and leaves the frame unchanged, so trailing CallType arguments
		/// never cause a rejection.
		/// </summary>
		public Flowable ReturnFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the whole list was consumed. It returns the frame given here; in
		/// EvaluateSequence that is the entry frame, which ReturnFrame never changes.
		/// </summary>
		public Flowable FinishSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Used inside the CallType pattern: checks for a ParamListType node and binds its
		/// arguments by BindPairArguments.
		/// </summary>
		public Flowable EvaluateFunctorArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return BindPairArguments(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two elements and binds them in order as OldPathname then NewPathname.
		/// (a b c) or (a) yields the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.OldPathname, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.NewPathname, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The direct alternative in EvaluateInterleaved; it has the same check and bindings as
		/// EvaluateFunctorArgument, applied to the top-level expression.
		/// </summary>
		public Flowable EvaluateFunctorPair(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return BindPairArgumentsAlt(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindPairArgumentsAlt(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.OldPathname, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.NewPathname, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binder for id 1: one argument only, bound under Expression for EvaluateConditional.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp,Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyPrimaryStream(Environment env,Globals globals)
		{
			return EvaluateConditional(env, globals);
		}
		
		/// <summary>
		/// Body for id 1. First it tries a ParamListType node whose prompt and optional trailing
		/// arguments can be placed; if that fails, it binds the whole expression as Expr. That
		/// fallback never returns the empty stream, so the last branch depends on unshown frame
		/// code.
		/// </summary>
		public Flowable EvaluateConditional(Environment env,Globals globals)
		{
			Sexp expression = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable matchresult = null;
			Frame fr = PairFrame.nil;
			// Takes the first solution of a possibly multi-solution match; which optional slots
			// got which arguments depends on the interleave order.
			if ((matchresult = EvaluateFunctorBody(expression, fr, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				return EmitAssertions(env, globals);
			}
			else
			{
				if ((matchresult = BindRegisterFrame(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) matchresult.getHead());
					Flowable error = env.lookupVariable(KeywordSymbols.LogWasNotUpgraded);
					// Unmatched expressions are passed to the LogWasNotUpgraded function as the
					// list (MsgBoxShortName Expr), and its result is returned.
					return error.apply(VisualBasicAliasTable.MsgBoxShortName.crossCons(env.lookupVariable(KeywordSymbols.Expr).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					matchresult = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		
		public Flowable BindRegisterFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Expr, (Flowable) expr));
			return cframe;
		}
		
		/// <summary>
		/// Builds the rewritten call from the flags and values bound by the optional-argument
		/// matcher. Helpfile and Context only trigger log calls here; their bound values do not
		/// appear in the output.
		/// </summary>
		public Flowable EmitAssertions(Environment env,Globals globals)
		{
			(env.lookupVariable(KeywordSymbols.HelpfileQuery).getHead() == Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(KeywordSymbols.LogEwi).
				apply(env.lookupVariable(KeywordSymbols.LogmFunctionParameterRemoved).crossCons(VisualBasicAliasTable.MsgBoxShortName.
				crossCons(VisualBasicAliasTable.HelpFileKey.
				crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			(env.lookupVariable(KeywordSymbols.ContextQuery).getHead() == Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(KeywordSymbols.LogEwi).
				apply(env.lookupVariable(KeywordSymbols.LogmFunctionParameterRemoved).crossCons(VisualBasicAliasTable.MsgBoxShortName.
				crossCons(VisualBasicAliasTable.ContextKey.
				crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// Cast wraps the final result, Funcall builds the call, and IdKeyword names the
			// target.
			Flowable hdr = env.lookupVariable(KeywordSymbols.CastKeyword);
			Flowable exp = env.lookupVariable(KeywordSymbols.FuncallKeyword);
			Flowable nam = env.lookupVariable(KeywordSymbols.IdKeyword);
			Compound seg;
			if (VisualBasicAliasTable.MsgBoxStyleCompound != null)
				seg = VisualBasicAliasTable.MsgBoxStyleCompound;
			else
				seg = VisualBasicAliasTable.MsgBoxStyleCompound = new Compound((Sexp) VisualBasicAliasTable.VbMsgBoxFunctionName, Compound.nil);
			Flowable one = nam.apply(seg, null, globals);
			// The required prompt becomes ForceType(StringType(), Prompt), the first argument
			// after the function name.
			Flowable pre = env.lookupVariable(KeywordSymbols.ForceType).
				apply(env.lookupVariable(KeywordSymbols.StringType).
				      apply(Compound.nil, null, globals).
				      crossCons(env.lookupVariable(KeywordSymbols.Prompt).
				                crossCons(Compound.nil)), null, globals);
			Flowable plg;
			// A Buttons argument is added only when ButtonsQuery is not FALSE, cast to the type
			// built from the cached VbMsgBoxStyleName list.
			if (env.lookupVariable(KeywordSymbols.ButtonsQuery).getHead() != Globals.FALSE)
			{
				Flowable force = env.lookupVariable(KeywordSymbols.ForceType);
				Flowable typ = env.lookupVariable(KeywordSymbols.TypeType);
				Compound res;
				if (VisualBasicAliasTable.DialogResultCompound != null)
					res = VisualBasicAliasTable.DialogResultCompound;
				else
					res = VisualBasicAliasTable.DialogResultCompound = new Compound((Sexp) VisualBasicAliasTable.VbMsgBoxStyleName, Compound.nil);
				plg = force.apply(typ.apply(res, null, globals).
				                  crossCons(env.lookupVariable(KeywordSymbols.Buttons).
				                            crossCons(Compound.nil)), null, globals);
			}
			else
				plg = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			// Call arguments are assembled in order: function id, the prompt, then the buttons
			// element and the default element. Each element is nil when its flag is FALSE. The
			// default uses the same string cast as the prompt.
			Flowable tmp = exp.apply(one.crossCons(pre.
				crossCons(plg.crossAppend((env.lookupVariable(KeywordSymbols.DefaultQuery).getHead() == Globals.FALSE ? 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : 
					env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).
				                                       	apply(Compound.nil, null, globals).
				                                       	crossCons(env.lookupVariable(KeywordSymbols.DefaultName).
				                                       		crossCons(Compound.nil)), null, globals)).crossAppend(Compound.nil)))), null, globals);
			Flowable ender = env.lookupVariable(KeywordSymbols.Constructor);
			Compound mins;
			if (VisualBasicAliasTable.NameCompound != null)
				mins = VisualBasicAliasTable.NameCompound;
			else
				mins = VisualBasicAliasTable.NameCompound = new Compound((Sexp) VisualBasicAliasTable.DialogResultTypeName, Compound.nil);
			// The call result is wrapped as Cast(call, Constructor(cached type name)), so the
			// returned value is always a cast node on this path.
			return hdr.apply(tmp.crossCons(ender.apply(mins, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry point of the first pattern in EvaluateConditional: checks for a ParamListType node
		/// and matches its argument list.
		/// </summary>
		public Flowable EvaluateFunctorBody(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return EvaluateArgumentList(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one argument, which is bound as Prompt. An empty list fails, so the
		/// expression moves on to the fallback branch.
		/// </summary>
		public Flowable EvaluateArgumentList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				// The prompt frame is kept only if FlatMapMatchResult passes it. Label 5 then fits
				// the remaining arguments into the optional slots.
				return FlatMapMatchResult(BindMatchOperand(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateClauses(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return EvaluateAlternatives(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// First optional slot (Buttons). When an argument remains, two branches are interleaved.
		/// In one the argument is consumed as Buttons with flag TRUE; in the other it is left for
		/// the later slots with flag FALSE.
		/// </summary>
		public Flowable EvaluateAlternatives(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable matchres;
			if (!(Compound.nil == exp))
			{
				if ((matchres = BindLeftOperand(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The flag is prepended as the head of a new list. BindAlternativeTail reads
					// it as ButtonsQuery and passes the rest on, so the flag travels with the
					// unconsumed arguments.
					return BindAlternativeTail(new Compound(Globals.TRUE, exp.cdr), (Frame) matchres, env, globals).
						interleave((Forzable) BindAlternativeTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return BindAlternativeTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			else
			{
				return BindAlternativeTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Always succeeds, so the consuming branch is always tried when an argument is present.
		/// </summary>
		public Flowable BindLeftOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Buttons, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Records the slot flag, then moves to the next slot. The empty-list case cannot occur
		/// through EvaluateAlternatives, which always passes a flag-headed list.
		/// </summary>
		public Flowable BindAlternativeTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.ButtonsQuery, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateAlternativeTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Second optional slot: same fork as EvaluateAlternatives, binding DefaultName and its
		/// flag DefaultQuery.
		/// </summary>
		public Flowable EvaluateAlternativeTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable matchres;
			if (!(Compound.nil == exp))
			{
				if ((matchres = BindRightOperand(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return BindAlternativeRest(new Compound(Globals.TRUE, exp.cdr), (Frame) matchres, env, globals).
						interleave((Forzable) BindAlternativeRest(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return BindAlternativeRest(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			else
			{
				return BindAlternativeRest(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		
		public Flowable BindRightOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.DefaultName, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Records DefaultQuery and moves to the Helpfile slot.
		/// </summary>
		public Flowable BindAlternativeRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.DefaultQuery, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateRestAlternatives(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Third optional slot: same fork, binding Helpfile and its flag HelpfileQuery.
		/// </summary>
		public Flowable EvaluateRestAlternatives(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable matchres;
			if (!(Compound.nil == exp))
			{
				if ((matchres = BindThirdOperand(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return BindAlternativeSecond(new Compound(Globals.TRUE, exp.cdr), (Frame) matchres, env, globals).
						interleave((Forzable) BindAlternativeSecond(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return BindAlternativeSecond(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			else
			{
				return BindAlternativeSecond(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		
		public Flowable BindThirdOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Helpfile, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Records HelpfileQuery and moves to the Context slot.
		/// </summary>
		public Flowable BindAlternativeSecond(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.HelpfileQuery, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateSecondAlternative(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Fourth optional slot: same fork, binding Context with flag ContextQuery.
		/// </summary>
		public Flowable EvaluateSecondAlternative(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable matchres;
			if (!(Compound.nil == exp))
			{
				if ((matchres = BindFourthOperand(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return BindAlternativeFinal(new Compound(Globals.TRUE, exp.cdr), (Frame) matchres, env, globals).
						interleave((Forzable) BindAlternativeFinal(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return BindAlternativeFinal(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			else
			{
				return BindAlternativeFinal(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		
		public Flowable BindFourthOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Context, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Final check: the flag must be the only element left, so every argument has been placed.
		/// For prompt p plus a, b, c, d, e, no branch can place all five extras, and each branch
		/// returns the empty stream.
		/// </summary>
		public Flowable BindAlternativeFinal(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.ContextQuery, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps the prompt frame only when TestNegatedResult, run with that frame adjoined, yields
		/// something other than FALSE. An empty input stays empty.
		/// </summary>
		public Flowable FlatMapMatchResult(Flowable matchresult,Environment env,Globals globals)
		{
			if (!(matchresult == KStream.theEmptyStream))
			{
				Flowable result;
				result = null;
				result = TestNegatedResult(env.adjoin((Frame) matchresult), globals);
				if (!(result == KStream.theEmptyStream))
				{
					if (result.isSingletonStream())
					{
						// For a single test result the decision is made directly: FALSE drops the
						// frame, and anything else keeps it.
						if (!(result == Globals.FALSE))
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						// A multi-solution test is mapped by label 4, which keeps the frame for
						// each solution that is not FALSE.
						result = result.flatmap(new GenericInternalFunction(this, 4, new object[]{matchresult}));
					}
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Negates the CurrentMigrationToNetCoreQuery function: its call with no arguments gives a
		/// non-FALSE head → FALSE, otherwise TRUE. So the MsgBox rewrite applies only when that
		/// query answers FALSE.
		/// </summary>
		public Flowable TestNegatedResult(Environment env,Globals globals)
		{
			Flowable result;
			if (env.lookupVariable(KeywordSymbols.CurrentMigrationToNetCoreQuery).apply(Compound.nil, null, globals).getHead() !=
			    Globals.FALSE)
			{
				Flowable b = Globals.FALSE;
				result = b;
			}
			else
				result = Globals.TRUE;

			return result;
		}
		
		/// <summary>
		/// Binds the first parameter as Prompt; it never fails.
		/// </summary>
		public Flowable BindMatchOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Prompt, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Binder for id 0: one argument only, bound under Expression for EvaluateTailBranches.
		/// </summary>
		public Flowable BindHeadFrame(Compound exp,Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyTailStream(Environment env,Globals globals)
		{
			return EvaluateTailBranches(env, globals);
		}
		
		/// <summary>
		/// Body for id 0: four patterns are tried in a fixed order, and the first that matches
		/// picks the output. (m TRUE) gives the abbreviated-month-name call. (m FALSE) gives the
		/// month-name call. (m x), where x is not an empty DefaultValueType node, gives the
		/// three-argument call. (m) or (m (DefaultValueType)...) gives the month-name call again.
		/// </summary>
		public Flowable EvaluateTailBranches(Environment env,Globals globals)
		{
			Sexp expression = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable matchresult = null;
			Frame fr = PairFrame.nil;
			// Branch 1: a two-element ParamListType whose second element equals TRUE, either
			// directly or inside a CallType node.
			if ((matchresult = EvaluateInterleavedAlt(expression, fr, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				Flowable error = env.lookupVariable(KeywordSymbols.FuncallKeyword);
				Flowable apply = env.lookupVariable(KeywordSymbols.IdKeyword);
				Compound iseg;
				if (VisualBasicAliasTable.MonthNameCompound != null)
					iseg = VisualBasicAliasTable.MonthNameCompound;
				else
					iseg = VisualBasicAliasTable.MonthNameCompound = new Compound((Sexp) VisualBasicAliasTable.DateTimeFormatGetAbbreviatedMonthName, Compound.nil);
				Flowable othervar = apply.apply(iseg, null, globals);
				// The month is converted with ForceType(IntegerType(), Month); branches 2–4 reuse
				// this shape.
				Flowable tmp = env.lookupVariable(KeywordSymbols.ForceType).
					apply(env.lookupVariable(KeywordSymbols.IntegerType).
					      apply(Compound.nil, null, globals).
					      crossCons(env.lookupVariable(KeywordSymbols.Month).
					                crossCons(Compound.nil)), null, globals).
					crossCons(Compound.nil);
				return error.apply(othervar.crossCons(tmp), null, globals);
			}
			else
			{
				// Branch 2 must come before branch 3: for (m FALSE) the second element is not a
				// DefaultValueType node, so branch 3 would also accept it.
				if ((matchresult = MatchBranchPredicate(expression, fr, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) matchresult.getHead());
					Flowable warning = env.lookupVariable(KeywordSymbols.FuncallKeyword);
					Flowable apply = env.lookupVariable(KeywordSymbols.IdKeyword);
					Compound iseg;
					if (VisualBasicAliasTable.MsgBoxContextCompound != null)
						iseg = VisualBasicAliasTable.MsgBoxContextCompound;
					else
						iseg = VisualBasicAliasTable.MsgBoxContextCompound = new Compound((Sexp) VisualBasicAliasTable.DateTimeFormatGetMonthName, Compound.nil);
					Flowable othervar = apply.apply(iseg, null, globals);
					Flowable tmp = env.lookupVariable(KeywordSymbols.ForceType).
						apply(env.lookupVariable(KeywordSymbols.IntegerType).
						      apply(Compound.nil, null, globals).
						      crossCons(env.lookupVariable(KeywordSymbols.Month).
						                crossCons(Compound.nil)), null, globals).
						crossCons(Compound.nil);
					return warning.apply(othervar.crossCons(tmp), null, globals);
				}
				else
				{
					// Branch 3 also binds Abbreviation, passed as a Boolean-forced second call
					// argument.
					if ((matchresult = MatchNestedExpression(expression, fr, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) matchresult.getHead());
						Flowable info = env.lookupVariable(KeywordSymbols.FuncallKeyword);
						Flowable apply = env.lookupVariable(KeywordSymbols.IdKeyword);
						Compound iseg;
						if (VisualBasicAliasTable.MsgBoxCompound != null)
							iseg = VisualBasicAliasTable.MsgBoxCompound;
						else
							iseg = VisualBasicAliasTable.MsgBoxCompound = new Compound((Sexp) VisualBasicAliasTable.VbMonthNameFunctionName, Compound.nil);
						Flowable othervar = apply.apply(iseg, null, globals);
						Flowable tmp = env.lookupVariable(KeywordSymbols.ForceType).
							apply(env.lookupVariable(KeywordSymbols.IntegerType).
							      apply(Compound.nil, null, globals).
							      crossCons(env.lookupVariable(KeywordSymbols.Month).
							                crossCons(Compound.nil)), null, globals).
							crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(
								env.lookupVariable(KeywordSymbols.BooleanType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Abbreviation).crossCons(Compound.nil)), null, globals).
							          crossCons(Compound.nil));
						return info.apply(othervar.crossCons(tmp), null, globals);
					}
					else
					{
						// Branch 4 shares the cached list with branch 2, so both emit the same
						// target name.
						if ((matchresult = MatchTailExpression(expression, fr, env, globals)) != KStream.theEmptyStream)
						{
							env = env.adjoin((Frame) matchresult.getHead());
							Flowable error = env.lookupVariable(KeywordSymbols.FuncallKeyword);
							Flowable apply = env.lookupVariable(KeywordSymbols.IdKeyword);
							Compound iseg;
							if (VisualBasicAliasTable.MsgBoxContextCompound != null)
								iseg = VisualBasicAliasTable.MsgBoxContextCompound;
							else
								iseg = VisualBasicAliasTable.MsgBoxContextCompound = new Compound((Sexp) VisualBasicAliasTable.DateTimeFormatGetMonthName, Compound.nil);
							Flowable othervar = apply.apply(iseg, null, globals);
							Flowable tmp = env.lookupVariable(KeywordSymbols.ForceType).
								apply(env.lookupVariable(KeywordSymbols.IntegerType).
								      apply(Compound.nil, null, globals).
								      crossCons(env.lookupVariable(KeywordSymbols.Month).
								      	crossCons(Compound.nil)), null, globals).
								crossCons(Compound.nil);
							return error.apply(othervar.crossCons(tmp), null, globals);
						}
						else
						{
							// No pattern matched; Compound.nil is returned as a handled result,
							// not the empty stream.
							matchresult = PairFrame.nil;
							return Compound.nil;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Branch 4 entry: a ParamListType node whose arguments start with the month.
		/// </summary>
		public Flowable MatchTailExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return BindTailOperand(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first argument as Month and sends every later argument through
		/// EvaluateTailSequence. For (m) the tail is nil and the frame is returned at once.
		/// </summary>
		public Flowable BindTailOperand(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Month, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateTailSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same loop as EvaluateSequence, but each element must pass MatchTailFunctor; continuation
		/// label 3 resumes after multi-solution results.
		/// </summary>
		public Flowable EvaluateTailSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable result = null;
			Frame temp = cframe;
			while (!((object) exp == (object) Compound.nil))
			{
				if ((result = EvaluateTailItem(exp.car, temp, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						temp = (Frame) result.getHead();
					}
					else
					{
						return result.flatmap(new GenericInternalFunction(this, 3, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					return FinishTailSequence(exp, cframe, env, globals);
				}
			}
			return FinishTailSequence(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateTailItem(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchTailFunctor(exp, cframe, env, globals);
		}
		
		public Flowable FinishTailSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An element passes only if it is a DefaultValueType node with no arguments.
		/// </summary>
		public Flowable MatchTailFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DefaultValueType)) != null)
			{
				return ReturnTailFrame(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A DefaultValueType node that carries arguments is rejected.
		/// </summary>
		public Flowable ReturnTailFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchNestedExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return BindNestedPair(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Branch 3: exactly two elements. The second is bound as Abbreviation only when it is not
		/// an empty DefaultValueType node. For (m (DefaultValueType)) the match fails here, and
		/// branch 4 then accepts it.
		/// </summary>
		public Flowable BindNestedPair(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.Length() != 2))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Month, (Flowable) exp.car));
				exp = exp.cdr;
				// A successful nested match means rejection; this negative test keeps branch 3
				// away from the default-value form.
				if (MatchNestedItem(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Abbreviation, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchNestedItem(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DefaultValueType)) != null)
			{
				return ReturnNestedFrame(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnNestedFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBranchPredicate(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return BindBranchPredicate(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Branch 2: exactly two elements, the second equal to FALSE by equalp; only the month is
		/// bound.
		/// </summary>
		public Flowable BindBranchPredicate(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.Length() != 2))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Month, (Flowable) exp.car));
				exp = exp.cdr;
				if (!exp.car.equalp(Globals.FALSE))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Branch 1: the direct (m TRUE) pattern interleaved with a promise (label 2) for the
		/// CallType form. The promise runs only if the stream is forced past the direct solutions.
		/// </summary>
		public Flowable EvaluateInterleavedAlt(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe = cframe;
			Flowable left = null;
			left = EvaluateFunctorSecond(exp,cframe,env,globals);
			return left.interleave(new GenericPromise(this, 2, new object[]{exp,tmpframe,env,globals}));
		}
		
		public Flowable EvaluateMatchedAlt(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchAltExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires a CallType node and passes its argument list to FlatMapAltRest.
		/// </summary>
		public Flowable MatchAltExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.CallType)) != null)
			{
				return FlatMapAltRest(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Skips the first CallType argument, requires the second to be a ParamListType (m TRUE)
		/// node, and sends the rest through label 1.
		/// </summary>
		public Flowable FlatMapAltRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!((object) exp == (object) Compound.nil))
			{
				return EvaluateAltArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateAltSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return EvaluateAltSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same loop as EvaluateSequence, using label 0 for multi-solution resumption; every
		/// trailing element is accepted by ReturnAltFrame.
		/// </summary>
		public Flowable EvaluateAltSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp = cframe;
			while (!((object) exp == (object) Compound.nil))
			{
				if ((result = ReturnAltFrame(exp.car, temp, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						temp = (Frame) result.getHead();
					}
					else
					{
						return result.flatmap(new GenericInternalFunction(this, 0, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					return FinishAltSequence(exp, cframe, env, globals);
				}
			}
			return FinishAltSequence(exp, cframe, env, globals);
		}
		
		public Flowable ReturnAltFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		public Flowable FinishAltSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateAltArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return BindAltPair(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Inner pair for the CallType form of branch 1: two elements, the second equal to TRUE,
		/// binding Month.
		/// </summary>
		public Flowable BindAltPair(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.Length() != 2))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Month, (Flowable) exp.car));
				exp = exp.cdr;
				if (!exp.car.equalp(Globals.TRUE))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateFunctorSecond(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return BindAltPairTwo(((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same check as BindAltPair, used for the direct form of branch 1.
		/// </summary>
		public Flowable BindAltPairTwo(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.Length() != 2))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Month, (Flowable) exp.car));
				exp = exp.cdr;
				if (!exp.car.equalp(Globals.TRUE))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation dispatcher for promises and flatmap functions created in this class. The
		/// label picks the method, state holds the values captured when the continuation was built,
		/// and arg is the next stream element, a frame except for label 4.
		/// </summary>
		public override Flowable call(int label,object[]state,Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 8:
					result = EvaluateMatched((Sexp) state[0], (Frame) state[1], (Environment) state[2],
					                  (Globals) state[3]);
					break;

				case 7:
					result = EvaluateSegment((Compound) state[0], (Frame) arg, (Environment) state[1],
					                 (Globals) state[2]);
					break;

				case 6:
					result = EvaluateSequence((Compound) state[0], (Compound) state[1], (Frame) arg,
					                  (Environment) state[2], (Globals) state[3]);
					break;

				case 5:
					result = EvaluateClauses((Compound) state[0], (Frame) arg, (Environment) state[1],
					                 (Globals) state[2]);
					break;

				// Label 4 receives a test result: any value other than FALSE lets the saved match
				// frame through, and FALSE yields the empty stream.
				case 4:
					if (!(arg == Globals.FALSE))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;

				case 3:
					result = EvaluateTailSequence((Compound) state[0], (Compound) state[1], (Frame) arg,
					                  (Environment) state[2], (Globals) state[3]);
					break;

				case 2:
					result = EvaluateMatchedAlt((Sexp) state[0], (Frame) state[1], (Environment) state[2],
					                  (Globals) state[3]);
					break;

				case 1:
					result = EvaluateAltSegment((Compound) state[0], (Frame) arg, (Environment) state[1],
					                 (Globals) state[2]);
					break;

				case 0:
					result = EvaluateAltSequence((Compound) state[0], (Compound) state[1], (Frame) arg,
					                  (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which binder/body pair apply runs; it is kept by getcopy.
		/// </summary>
		public int closureid = (int)0;
		/// <summary>
		/// globals is accepted but not stored; only the environment goes to the base class.
		/// </summary>
		public StreamClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the binder for closureid, then the matching body in this.env extended by the
		/// binder's frame. The exp argument is used only when the binder rejects the argument list.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable retvalue = null;
			Flowable env = null;
			switch ((int) closureid)
			{
				case 3:
					env = BindArgumentFrame(args, this.env, globals);
					if (!(env == KStream.theEmptyStream))
					{
						retvalue = ApplyCachedArgs(this.env.adjoin((Frame) env.getHead()), globals);
					}
					break;

				case 2:
					env = BindSecondArgumentFrame(args, this.env, globals);
					if (!(env == KStream.theEmptyStream))
					{
						retvalue = EvaluateHead(this.env.adjoin((Frame) env.getHead()), globals);
					}
					break;

				case 1:
					env = BindHeadArgument(args, this.env, globals);
					if (!(env == KStream.theEmptyStream))
					{
						retvalue = ApplyPrimaryStream(this.env.adjoin((Frame) env.getHead()), globals);
					}
					break;

				case 0:
					env = BindHeadFrame(args, this.env, globals);
					if (!(env == KStream.theEmptyStream))
					{
						retvalue = ApplyTailStream(this.env.adjoin((Frame) env.getHead()), globals);
					}
					break;
			}
			// Arity fallback: for CallXOperator the result is the empty stream, a symbol is
			// returned unchanged, and anything else raises OutOfTheLanguageException.
			if ((env == KStream.theEmptyStream))
			{
				if (!(exp == KeywordSymbols.CallXOperator))
				{
					if (!(exp is SymbolAtom))
					{
						throw new OutOfTheLanguageException(exp);
					}
					else
					{
						retvalue = exp;
					}
				}
				else
				{
					retvalue = KStream.theEmptyStream;
				}
			}
			return retvalue;
		}
		
		/// <summary>
		/// Copies the closure over a different environment, keeping its id so the copy runs the
		/// same rewrite.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure(closureid, env, null);
		}
	}
}
