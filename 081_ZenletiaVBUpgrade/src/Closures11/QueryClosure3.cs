/*
 * Implements four rules in one closure, picked by closureid, and each one takes exactly one
 * argument. The argument is bound to Expression in a fresh frame, its shape is matched, and a new
 * expression is built by applying closures looked up in the environment. Matching works on frame
 * streams: a matcher returns the empty stream on failure or a frame holding new bindings. When a
 * match can yield several frames, the rest of the work is deferred through GenericPromise or
 * GenericInternalFunction, which re-enter the closure through call with a numeric label and a
 * saved state array.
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
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures11
{
	[Serializable]
	public class QueryClosure3:ClosureAtom
	{
		/// <summary>
		/// Apply the closure selected by its identifier
		/// </summary>
		/// <returns>The stream of solutions</returns>
		/// <param name="args">the arguments for the closure</param>
		/// <param name="exp">
		/// The continuation of the computation
		/// </param>
		/// <param name="globals">The interpreter globals</param>
		#pragma warning disable 109, 114
		public override Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
		{
			// Both stay null when closureid is outside 0 to 3, and apply then returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Each case first binds the single argument and runs its rule only when that binding
			// succeeded; the rule gets the first frame adjoined to the captured environment.
			switch (closureid)
			{
				case (3):
					frames = MakeSingleFrame(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						// A failed match inside the rule yields Compound.nil rather than the empty
						// stream, so it skips the fallback below.
						result = Evaluate(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				case (2):
					frames = BindSingle(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						result = ExecuteNext(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				case (1):
					frames = BindSingleCompound(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						result = EvaluateThenApply(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				case (0):
					frames = BindLeadArgument(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						result = EvaluateAndExecute(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
			}
			// The fallback runs only when the argument list was empty or had more than one
			// element.
			if (frames == KStream.theEmptyStream)
			{
				// Compared by reference against the keyword symbol, so only that exact symbol
				// instance gives the empty stream.
				if (exp == KeywordSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// Any other symbol continuation is returned as the result.
					result = exp;
				}
				else
				{
					// A continuation that is neither that keyword nor a symbol cannot be handled.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}


		/// <summary>
		/// The globals argument is not stored; only the environment reaches the base class.
		/// </summary>
		public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Accepts only a one-element list, for example (e) binds Expression to e, while nil or (a
		/// b) gives the empty stream.
		/// </summary>
		public Flowable MakeSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, exp.car));
			return cframe;
		}

		public Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateQuery(env, globals);
		}

		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			// Reads back the argument that MakeSingleFrame bound.
			Sexp newcdr = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable isframe = null;
			// Only the first frame of the interleaved stream is used, so the direct parameter-list
			// match wins over the delayed call-form match when both succeed.
			if ((isframe = InterleaveResults(newcdr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)isframe.getHead());
				Flowable Goal = env.lookupVariable(KeywordSymbols.FuncallKeyword);
				Flowable Goal1 = env.lookupVariable(KeywordSymbols.IdKeyword);
				Compound Goal2;
				// The compound is built on first use and kept in a static field, so every instance
				// reuses the same object.
				if (VisualBasicAliasTable.LTrimCompound != null)
					Goal2 = VisualBasicAliasTable.LTrimCompound; else { VisualBasicAliasTable.LTrimCompound = Goal2 = new Compound(VisualBasicAliasTable.VbLocFunctionName, Compound.nil); }
				Flowable Goal3 = env.lookupVariable(KeywordSymbols.ForceType);
				Flowable Goal4 = env.lookupVariable(KeywordSymbols.LongType);
				Compound Goal5 = (Compound)Compound.nil;
				Flowable Goal6 = env.lookupVariable(KeywordSymbols.Filenumber);
				Flowable Goal7 = Compound.nil;
				// Builds a funcall whose arguments are the id of the cached compound and a forced
				// conversion to the long type applied to the bound Filenumber.
				return Goal.apply(Goal1.apply(Goal2, null, globals).crossCons(Goal3.apply(Goal4.apply(Goal5, null, globals).crossCons(Goal6.crossCons(Goal7)), null, globals).crossCons(Goal7)), null, globals);
			}
			// Compound.nil marks that neither argument shape matched.
			return Compound.nil;
		}

		public Flowable InterleaveResults(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ProcessFirst(exp, cframe, env, globals);
			// The delayed branch carries exp, cframe, env and globals in that order, which call
			// label 2 unpacks by position.
			return result.interleave(new GenericPromise((DelayedCallInterface)this, 2, new object[4]
			{
				exp,
				cframe,
				env,
				globals
			}));
		}

		public Flowable ProcessDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches a call form and hands its arguments after the functor to ProcessRest.
		/// </summary>
		public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checked result replaces exp, so the cast below applies to the matched compound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType)) != null)
			{
				return
					ProcessRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Skips the first argument, matches the second as a parameter list and passes each
		/// resulting frame, with the remaining arguments, to label 1.
		/// </summary>
		public Flowable ProcessRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// For example, with arguments (x (P f) y), x is dropped and (P f) becomes the
				// operand.
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// Only the list after the operand, the environment and the globals are saved; the
				// frame reaches label 1 through arg.
				return ProcessOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[3]
				{
					exp.cdr,
					env,
					globals
				}));
			}

			return KStream.theEmptyStream;
		}

		public Flowable ProcessCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the list one element at a time; iseg is only carried along for the continuation.
		/// </summary>
		public Flowable ProcessSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			// When exp is nil from the start, result stays null and FinishSequence returns cframe.
			for (Frame e = cframe; exp != Compound.nil && ((result = PassFrame(exp.car, e, env, globals)) != KStream.theEmptyStream); )
			{
				exp = (Compound) exp.cdr;
				// A single frame is threaded on in the loop; several frames continue lazily, one
				// flatmap call per frame.
				if (result.isSingletonStream())
				{
					e = (Frame)result.getHead();
				}
				else
				{
					// exp has already advanced, so the continuation resumes after the element just
					// handled.
					return result.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[4]
					{
						exp,
						iseg,
						env,
						globals
					}));
				}
			}
			// With PassFrame returning its frame, the trace for (a b) under frame F gives F, then
			// F, then F once exp is nil.
			return FinishSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts any element and leaves the frame unchanged.
		/// </summary>
		public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds only when the whole list was consumed.
		/// </summary>
		public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the operand as a parameter-list form holding exactly one item.
		/// </summary>
		public Flowable ProcessOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
			{
				return ExtendFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Filenumber to the sole item, for example (f) binds f; nil or longer lists fail.
		/// </summary>
		public Flowable ExtendFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Filenumber, exp.car));
			return cframe;
		}

		/// <summary>
		/// Same match as ProcessOperand, used for the first interleaved alternative.
		/// </summary>
		public Flowable ProcessFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
			{
				return ExtendFrameOnce(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ExtendFrameOnce(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Filenumber, exp.car));
			return cframe;
		}

		/// <summary>
		/// Same one-argument check as MakeSingleFrame, for rule 2.
		/// </summary>
		public Flowable BindSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, exp.car));
			return cframe;
		}

		public Flowable ExecuteNext(Environment env, Globals globals)
		{
			return ExecuteNextBody(env, globals);
		}

		/// <summary>
		/// Requires the argument to be a one-item parameter list and then builds the result from
		/// its Filenumber binding.
		/// </summary>
		public Flowable ExecuteNextBody(Environment env, Globals globals)
		{
			Sexp newcdr = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable isframe = null;
			// Only the first matching frame is used.
			if ((isframe = ProcessHead(newcdr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return DefineResult((env = env.adjoin((Frame)isframe.getHead())), globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Binds Res to the built expression and then returns it either as it is or wrapped in a
		/// cast.
		/// </summary>
		public Flowable DefineResult(Environment env, Globals globals)
		{
			// Res is defined in the same environment that the lookups below read from.
			Environment mydb = env;
			SymbolAtom R = KeywordSymbols.Res;
			{
				// Same funcall shape as in EvaluateQuery, but with the other cached compound and
				// the integer type.
				Flowable Goal = env.lookupVariable(KeywordSymbols.FuncallKeyword);
				Flowable Goal1 = env.lookupVariable(KeywordSymbols.IdKeyword);
				Compound Goal2;
				// Cached the same way as the compound in EvaluateQuery, but in a separate static
				// field.
				if (VisualBasicAliasTable.RTrimCompound != null)
					Goal2 = VisualBasicAliasTable.RTrimCompound; else { VisualBasicAliasTable.RTrimCompound = Goal2 = new Compound(VisualBasicAliasTable.VbLofFunctionName, Compound.nil); }
				Flowable Goal3 = env.lookupVariable(KeywordSymbols.ForceType);
				Flowable Goal4 = env.lookupVariable(KeywordSymbols.IntegerType);
				Compound Goal5 = (Compound)Compound.nil;
				Flowable Goal6 = env.lookupVariable(KeywordSymbols.Filenumber);
				Flowable Goal7 = Compound.nil;
				((Sexp)mydb.defineVariable(R, Goal.apply(Goal1.apply(Goal2, null, globals).crossCons(Goal3.apply(Goal4.apply(Goal5, null, globals).crossCons(Goal6.crossCons(Goal7)), null, globals).crossCons(Goal7)), null, globals))).forceAllSolutions();

			}
			// The generate flag is compared by reference with Globals.FALSE, so any other value
			// selects the cast branch.
			if (env.lookupVariable(KeywordSymbols.GenerateCsharp).getHead() == Globals.FALSE)
			{
				return env.lookupVariable(KeywordSymbols.Res);
			}
			else
			{
				// Builds a cast of Res to the integer keyword form.
				Flowable Goal8 = env.lookupVariable(KeywordSymbols.CastKeyword);
				Flowable Goal9 = env.lookupVariable(KeywordSymbols.Res);
				Flowable Goal10 = env.lookupVariable(KeywordSymbols.IntegerKeyword);
				return Goal8.apply(Goal9.crossCons(Goal10.apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);

			}
		}

		/// <summary>
		/// Parameter-list match for rule 2, delegating the one-item check to BindArgument.
		/// </summary>
		public Flowable ProcessHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
			{
				return
					BindArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same binding as ExtendFrame: a single item bound to Filenumber.
		/// </summary>
		public Flowable BindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Filenumber, exp.car));
			return cframe;
		}

		public Flowable BindSingleCompound(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, exp.car));
			return cframe;
		}

		public Flowable EvaluateThenApply(Environment env, Globals globals)
		{
			return ApplyNamedQuery(env, globals);
		}

		/// <summary>
		/// Rule 1 accepts any argument shape, keeps it as ExpOrig and logs it as not upgraded
		/// together with a fixed short name.
		/// </summary>
		public Flowable ApplyNamedQuery(Environment env, Globals globals)
		{
			Sexp newcdr = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable isframe = null;
			// AddBoundFrame never returns the empty stream, so the Compound.nil return below is
			// not reached in practice.
			if ((isframe = AddBoundFrame(newcdr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)isframe.getHead());
				Flowable Goal = env.lookupVariable(KeywordSymbols.LogWasNotUpgraded);
				Flowable Goal1 = env.lookupVariable(KeywordSymbols.ExpOrig);
				// The log call gets two arguments: the short name from the alias table and the
				// original expression.
				return Goal.apply(VisualBasicAliasTable.ClipboardShortName.crossCons(Goal1.crossCons(Compound.nil)), null, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// The expression is bound without any check on its shape.
		/// </summary>
		public Flowable AddBoundFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.ExpOrig, expr));
			return cframe;
		}

		/// <summary>
		/// Same one-argument check, for rule 0.
		/// </summary>
		public Flowable BindLeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, exp.car));
			return cframe;
		}

		public Flowable EvaluateAndExecute(Environment env, Globals globals)
		{
			return ExecuteSequence(env, globals);
		}

		/// <summary>
		/// Rule 0 ignores the argument's shape and applies the helper found through ScFieldRef to a
		/// cached two-element compound.
		/// </summary>
		public Flowable ExecuteSequence(Environment env, Globals globals)
		{
			Sexp newcdr = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable isframe = null;
			// PassThroughFrame hands back the empty frame it was given, so nothing new is
			// adjoined.
			if ((isframe = PassThroughFrame(newcdr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)isframe.getHead());
				// Looks up the executing form for ScFieldRef among the Helpers bound in the
				// environment.
				Flowable Goal3 = MUtils.the_sexecuting(KeywordSymbols.ScFieldRef, env.lookupVariable(KeywordSymbols.Helpers));
				Compound Goal2;
				// Built once from the printer helper name and the printers short name, then
				// reused.
				if (VisualBasicAliasTable.LocCompound != null)
					Goal2 = VisualBasicAliasTable.LocCompound; else { VisualBasicAliasTable.LocCompound = Goal2 = new Compound(VisualBasicAliasTable.PrinterHelperName, new Compound(VisualBasicAliasTable.PrintersShortName, Compound.nil)); }
				return Goal3.apply(Goal2, null, globals);
			}
			return Compound.nil;
		}

		public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Resume a delayed computation of the closure
		/// </summary>
		/// <returns>The stream of solutions</returns>
		/// <param name="label">the code of the delayed computation</param>
		/// <param name="state">the saved state of the computation</param>
		/// <param name="arg">the frame produced by the preceding step</param>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Label 2 resumes the delayed call-form match saved by InterleaveResults.
				case (2):
					result = ProcessDelayed((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Label 1 continues ProcessRest with the frame produced by the operand match.
				case (1):
					result = ProcessCompound((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 0 continues ProcessSequence with each frame of a multi-frame result; state
				// holds exp and iseg, then env and globals.
				case (0):
					result = ProcessSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Clone the closure, and bind it to a specific environment
		/// </summary>
		/// <returns>
		/// The copy of the closure bound to a concrete environment
		/// </returns>
		/// <param name="env">the environment to bind</param>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			// Passing null for globals is harmless because the constructor does not keep it; the
			// copy keeps the same closureid.
			return new QueryClosure3(this.closureid, env, null);
		}
#pragma warning restore 109, 114
		/// <summary>
		/// The code that identifies the closure
		/// </summary>
		public int closureid = 0;
	}
}
