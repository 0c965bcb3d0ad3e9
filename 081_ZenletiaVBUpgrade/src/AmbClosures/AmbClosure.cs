/*
 * Implements a family of closures, chosen by closureid, that take one expression and rewrite it
 * into new applications of functions looked up in the environment. The one-argument closures (ids
 * 4, 2 and 0) bind their argument to Expression and try two patterns in turn. The first is a
 * DotMarker form with exactly two operands, bound to X and Y. The second is an EqualsMarker form
 * whose first operand is such a DotMarker form and whose single remaining operand is bound to Z; a
 * flatmap continuation re-enters this object through call to bind Z. A match on the second pattern
 * yields a LogWasNotUpgraded call that carries a new zero-argument AmbClosure (id 5, 3 or 1),
 * which later builds an AssignOp form from X and Z.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.AmbClosures
{
	[System.Serializable]
	public class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken by apply. Ids 4, 2 and 0 evaluate one argument and create ids
		/// 5, 3 and 1 respectively. getcopy carries the id over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class; the globals argument is not stored, so getcopy can pass
		/// null for it.
		/// </summary>
		public AmbClosure(int cid, Environment env, Globals globals)
			:base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Continuation entry for the GenericInternalFunction objects built in the Collect*
		/// methods. state is their {remaining operands, env, globals} array, and arg is the frame
		/// already holding X and Y. Each label is paired with one Collect* method: 2 with
		/// CollectArguments, 1 with CollectFirstOperand and 0 with CollectFourthOperand.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// A label outside 0 to 2 leaves result null.
			switch (label)
			{
				
				case 2: 	result = BindFirstArgument((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)(state[2]));break;
				case 1: 	result = BindFirstSymbol((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)(state[2]));break;
				case 0: 	result = BindFourthSymbol((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)(state[2]));break;
			}
			return result;
		}
		/// <summary>
		/// Binds Z for the closure-4 path, adding it to the frame that already holds X and Y. The
		/// remaining operand list must have exactly one element: for example (c) binds Z=c, while
		/// () or (c d) yields the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZVariable, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the DotMarker operand inside the EqualsMarker form for closure 4 and passes its
		/// operands to BindTwoArguments with the caller's empty frame.
		/// </summary>
		public Flowable ExtractOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the helper accepts the expression for DotMarker, the returned compound's cdr
			// holds the operands. A null result means no match, and the method yields the empty
			// stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindTwoArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y from an operand list of length exactly 2: for example (a b) gives X=a and
		/// Y=b, while (a) or (a b c) gives the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Handles the operands of an EqualsMarker form for closure 4. The first operand must match
		/// the DotMarker pattern, and the rest are handed to call with label 2 so that Z is bound
		/// in the same frame.
		/// </summary>
		public Flowable CollectArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// For (= (. a b) c), the operands are ((. a b) c). ExtractOperands binds X=a and
				// Y=b, and the continuation receives the state {(c), env, globals} and binds Z=c.
				return ExtractOperands(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Arity check and dispatch for every id. A failed argument binding is marked by
		/// env_adjoin_var being the empty stream. In that case the fallback below looks at exp
		/// instead of returning a result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable env_adjoin_var = null;
			bool condition;
			switch (closureid)
			{
				
				// Ids 5, 3 and 1 accept only an empty argument list. Their stage builder runs in
				// env (this closure's captured environment) extended by the head of PairFrame.nil,
				// so the X and Z bound when the closure was created remain visible. Any argument
				// marks the call as failed.
				case 5: 	condition = (args == Compound.nil);if (condition){env_adjoin_var = PairFrame.nil;result = BuildSecondStage(env.adjoin((Frame)(env_adjoin_var.getHead())), globals);}else{env_adjoin_var = KStream.theEmptyStream;}
				break;
				case 3: 	condition = (args == Compound.nil);if (condition){env_adjoin_var = PairFrame.nil;result = BuildFirstStage(env.adjoin((Frame)(env_adjoin_var.getHead())), globals);}else{env_adjoin_var = KStream.theEmptyStream;}
				break;
				case 1: 	condition = (args == Compound.nil);if (condition){env_adjoin_var = PairFrame.nil;result = BuildFourthStage(env.adjoin((Frame)(env_adjoin_var.getHead())), globals);}else{env_adjoin_var = KStream.theEmptyStream;}
				break;
				// Ids 4, 2 and 0 need exactly one argument. Only a frame returned by the binder,
				// holding Expression, leads to evaluation; the empty stream leads to the fallback.
				case 4: 	env_adjoin_var = BindSingleArgument(args, env, globals);condition = ((object)(env_adjoin_var) != KStream.theEmptyStream);if (condition){result = Evaluate(env.adjoin((Frame)(env_adjoin_var.getHead())), globals);}
				break;
				case 2: 	env_adjoin_var = BindSingleFormal(args, env, globals);condition = ((object)(env_adjoin_var) != KStream.theEmptyStream);if (condition){result = EvaluateSecond(env.adjoin((Frame)(env_adjoin_var.getHead())), globals);}
				break;
				case 0: 	env_adjoin_var = BindOneFormal(args, env, globals);condition = ((object)(env_adjoin_var) != KStream.theEmptyStream);if (condition){result = EvaluateThird(env.adjoin((Frame)(env_adjoin_var.getHead())), globals);}
				break;
			}
			// Rechecked after the switch so that one fallback serves all six ids.
			condition = ((object)(env_adjoin_var) != KStream.theEmptyStream);
			if (!condition)
			{
				// Fallback order: CallXOperator yields the empty stream, any other SymbolAtom is
				// returned unchanged, and anything else throws. For example, id 4 called with two
				// arguments and a symbol exp returns that symbol.
				condition = ((object)(exp) == LispSymbols.CallXOperator);if (condition){result = KStream.theEmptyStream;					}
				else 
				{
					condition = (exp is SymbolAtom);if (condition)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Binds the single argument of closure 4 to Expression in a fresh frame; an empty list or
		/// more than one argument yields the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Expression, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closure 4 once Expression is bound in env.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			return EvaluateBody(env, globals);
		}
		/// <summary>
		/// Rewrites the Expression value. The DotMarker pattern is tried first and the EqualsMarker
		/// pattern second; if neither matches, the result is Compound.nil.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// getHead takes the bound value, which is the single argument that BindSingleArgument
			// stored.
			Sexp exp__A___params = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable exp__A__params = null;
			Frame exp__A__params_frame = PairFrame.nil;
			// For (. a b), this match binds X=a and Y=b and selects the else branch below.
			bool condition = ((exp__A__params = ExtractOperator(exp__A___params, exp__A__params_frame, env, globals)) != KStream.theEmptyStream);
			if (!condition)
			{
				// For (= (. a b) c), the frame binds X=a, Y=b and Z=c. A form with a malformed
				// DotMarker operand or extra operands after it fails here.
				condition = ((exp__A__params = ExtractArguments(exp__A___params, exp__A__params_frame, env, globals)) != KStream.theEmptyStream);
				if (condition)
				{
					env = env.adjoin((Frame)(exp__A__params.getHead()));
					// Reading from the inside out: DotMarker(X, Y) is rebuilt, wrapped in
					// EqualsMarker(…, Z), and passed to LogWasNotUpgraded together with
					// FileDescriptionKey and a new id-5 closure. That closure captures this env,
					// so its later BuildSecondStage sees the same X and Z.
					return env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(AppSettingAtoms.FileDescriptionKey.crossCons(env.lookupVariable(LispSymbols.EqualsMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.YVariable).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ZVariable).crossCons((Flowable)Compound.nil)), null, globals).crossCons(new AmbClosure(5, env, globals).crossCons((Flowable)Compound.nil))), null, globals);
				}
				else
				{
					// Neither pattern matched. Because the Expression binding succeeded, apply
					// returns this nil unchanged instead of using its fallback.
					exp__A__params = PairFrame.nil;
					return Compound.nil;
				}
			}
			else
			{
				// From here the result is a fixed left-nested chain:
				// DotKeyword(DotKeyword(DotKeyword(Id(MyKey), Id(ApplicationKey)), Id(InfoKey)),
				// Id(TitleKey)). Its innermost application is built first.
				env = env.adjoin((Frame)(exp__A__params.getHead()));
				Flowable exp__A_ = env.lookupVariable(LispSymbols.DotKeyword);
				Flowable exp__A___ = env.lookupVariable(LispSymbols.DotKeyword);
				Flowable exp__A____ = env.lookupVariable(LispSymbols.DotKeyword);
				Flowable cext_ = env.lookupVariable(LispSymbols.IdKeyword);
				// The one-element argument list (MyKey) is created on first use and then reused
				// from AppSettingAtoms.UnusedCompound25. ForceSolutionsAndBuild and
				// EvaluateThirdBody share the same field.
				Compound cext_params = (AppSettingAtoms.UnusedCompound25 != null) ? (Compound)AppSettingAtoms.UnusedCompound25 : AppSettingAtoms.UnusedCompound25 = new Compound(AppSettingAtoms.MyKey, Compound.nil);
				Flowable cext_result_var = cext_.apply(cext_params, null, globals);
				Flowable cext__var = env.lookupVariable(LispSymbols.IdKeyword);
				Compound cext__params = (AppSettingAtoms.UnusedCompound24 != null) ? (Compound)AppSettingAtoms.UnusedCompound24 : AppSettingAtoms.UnusedCompound24 = new Compound(AppSettingAtoms.ApplicationKey, Compound.nil);
				Flowable cext__result_var = cext__var.apply(cext__params, null, globals);
				// The innermost DotKeyword application joins the Id results for MyKey and
				// ApplicationKey.
				Flowable cdefault_result_var = exp__A____.apply(cext_result_var.crossCons(cext__result_var.crossCons(Compound.nil)), null, globals);
				Flowable cext___var = env.lookupVariable(LispSymbols.IdKeyword);
				Compound cext___params = (AppSettingAtoms.UnusedCompound23 != null) ? (Compound)AppSettingAtoms.UnusedCompound23 : AppSettingAtoms.UnusedCompound23 = new Compound(AppSettingAtoms.InfoKey, Compound.nil);
				Flowable cext___result_var = cext___var.apply(cext___params, null, globals);
				// The middle DotKeyword application appends the Id result for InfoKey.
				Flowable cif_result_var = exp__A___.apply(cdefault_result_var.crossCons(cext___result_var.crossCons(Compound.nil)), null, globals);
				Flowable cext_result_var_1_var = env.lookupVariable(LispSymbols.IdKeyword);
				Compound cext_result_var_1_params = (AppSettingAtoms.UnusedCompound17 != null) ? (Compound)AppSettingAtoms.UnusedCompound17 : AppSettingAtoms.UnusedCompound17 = new Compound(AppSettingAtoms.TitleKey, Compound.nil);
				Flowable cext_result_var_1_result_var = cext_result_var_1_var.apply(cext_result_var_1_params, null, globals);
				// The outermost DotKeyword application appends the Id result for TitleKey and is
				// the value returned for a DotMarker match.
				return exp__A_.apply(cif_result_var.crossCons(cext_result_var_1_result_var.crossCons(Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// DotMarker match for closure 4; its operands go to BindTwoOperands.
		/// </summary>
		public Flowable ExtractOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindTwoOperands(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y for the closure-4 DotMarker match and requires exactly two operands, the
		/// same rule as BindTwoArguments.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 5, reached through apply with no arguments. X and Z come from the
		/// environment captured in EvaluateBody.
		/// </summary>
		public Flowable BuildSecondStage(Environment env, Globals globals)
		{
			Flowable vformat_ = env.lookupVariable(LispSymbols.AssignOp);
			Flowable exp__A = env.lookupVariable(LispSymbols.DotKeyword);
			// ToResArrow is applied to X and to the result of calling WithoutMap with no
			// arguments.
			Flowable exp__A___ = env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.WithoutMap).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			Flowable cext_result_var = env.lookupVariable(LispSymbols.IdKeyword);
			Compound cext_result_var_params = (AppSettingAtoms.UnusedCompound16 != null) ? (Compound)AppSettingAtoms.UnusedCompound16 : AppSettingAtoms.UnusedCompound16 = new Compound(AppSettingAtoms.FileDescriptionKey, Compound.nil);
			Flowable cext_result_var_result_var = cext_result_var.apply(cext_result_var_params, null, globals);
			// Result: AssignOp(DotKeyword(ToResArrow(X, WithoutMap()), Id(FileDescriptionKey)),
			// ToResArrow(Z)).
			return vformat_.apply(exp__A.apply(exp__A___.crossCons(cext_result_var_result_var.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.ZVariable).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// EqualsMarker match for closure 4. The operands after the functor go to CollectArguments,
		/// which handles the DotMarker operand and Z.
		/// </summary>
		public Flowable ExtractArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.EqualsMarker)) != null)
			{
				return CollectArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// DotMarker operand check inside the EqualsMarker form on the closure-2 path.
		/// </summary>
		public Flowable ExtractFirstOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindFirstPair(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y for the closure-2 EqualsMarker path and requires exactly two operands.
		/// </summary>
		public Flowable BindFirstPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Closure-2 counterpart of CollectArguments. The continuation uses label 1, so Z is bound
		/// by BindFirstSymbol.
		/// </summary>
		public Flowable CollectFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// If the first operand does not fit the DotMarker pattern, no frame reaches label
				// 1.
				return ExtractFirstOperator(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Z from a one-element remainder on the closure-2 path; an empty remainder, or one
		/// with two or more elements, yields the empty stream.
		/// </summary>
		public Flowable BindFirstSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZVariable, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same single-argument rule as BindSingleArgument, used by closure 2.
		/// </summary>
		public Flowable BindSingleFormal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Expression, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closure 2 once Expression is bound.
		/// </summary>
		public Flowable EvaluateSecond(Environment env, Globals globals)
		{
			return EvaluateSecondBody(env, globals);
		}
		/// <summary>
		/// Same pattern order as EvaluateBody. A DotMarker match leads to ForceSolutionsAndBuild,
		/// and an EqualsMarker match tags the log call with ExeNameKey and creates closure 3.
		/// </summary>
		public Flowable EvaluateSecondBody(Environment env, Globals globals)
		{
			Sexp exp__A___params = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable exp__A__params = null;
			Frame exp__A__params_frame = PairFrame.nil;
			// The DotMarker match binds X and Y; ForceSolutionsAndBuild then reads neither.
			bool condition = ((exp__A__params = ExtractSecondOperator(exp__A___params, exp__A__params_frame, env, globals)) != KStream.theEmptyStream);
			if (!condition)
			{
				// For (= (. a b) c), Z=c is bound through the label-1 continuation.
				condition = ((exp__A__params = ExtractFirstOperand(exp__A___params, exp__A__params_frame, env, globals)) != KStream.theEmptyStream);
				if (condition)
				{
					env = env.adjoin((Frame)(exp__A__params.getHead()));
					// Built like the closure-4 log call, but with ExeNameKey and an id-3 closure
					// whose BuildFirstStage later uses X and Z from this env.
					return env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(AppSettingAtoms.ExeNameKey.crossCons(env.lookupVariable(LispSymbols.EqualsMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.YVariable).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ZVariable).crossCons((Flowable)Compound.nil)), null, globals).crossCons(new AmbClosure(3, env, globals).crossCons((Flowable)Compound.nil))), null, globals);
				}
				else
				{
					exp__A__params = PairFrame.nil;
					return Compound.nil;
				}
			}
			else
			{
				// The environment now includes X and Y before the forced log call and the key
				// chain.
				env = env.adjoin((Frame)(exp__A__params.getHead()));
				return ForceSolutionsAndBuild(env, globals);
			}
		}
		/// <summary>
		/// First forces a LogEwi call for its effect. It then returns the chain
		/// DotKeyword(DotKeyword(DotKeyword(Id(MyKey), Id(ApplicationKey)), Id(InfoKey)),
		/// Id(AssemblyNameKey)).
		/// </summary>
		public Flowable ForceSolutionsAndBuild(Environment env, Globals globals)
		{
			// forceAllSolutions makes the LogEwi call, with LogErrorBehaviorDifferent and
			// ExeNameKey, run to completion before the rewrite is built. Its value is discarded.
			env.lookupVariable(LispSymbols.LogEwi).apply(env.lookupVariable(LispSymbols.LogErrorBehaviorDifferent).crossCons(AppSettingAtoms.ExeNameKey.crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			Flowable exp__A = env.lookupVariable(LispSymbols.DotKeyword);
			Flowable exp__A_ = env.lookupVariable(LispSymbols.DotKeyword);
			Flowable exp__A__ = env.lookupVariable(LispSymbols.DotKeyword);
			Flowable cavlt_var = env.lookupVariable(LispSymbols.IdKeyword);
			// Reuses the shared cached (MyKey) list, creating it here if no other method has done
			// so yet.
			Compound cavlt_var_params = (AppSettingAtoms.UnusedCompound25 != null) ? (Compound)AppSettingAtoms.UnusedCompound25 : AppSettingAtoms.UnusedCompound25 = new Compound(AppSettingAtoms.MyKey, Compound.nil);
			Flowable cavlt_var_result_var = cavlt_var.apply(cavlt_var_params, null, globals);
			Flowable cexpand_var = env.lookupVariable(LispSymbols.IdKeyword);
			Compound cexpand_var_params = (AppSettingAtoms.UnusedCompound24 != null) ? (Compound)AppSettingAtoms.UnusedCompound24 : AppSettingAtoms.UnusedCompound24 = new Compound(AppSettingAtoms.ApplicationKey, Compound.nil);
			Flowable cexpand_var_result_var = cexpand_var.apply(cexpand_var_params, null, globals);
			Flowable cavltsortd_result_var = exp__A__.apply(cavlt_var_result_var.crossCons(cexpand_var_result_var.crossCons(Compound.nil)), null, globals);
			Flowable cexpand__var = env.lookupVariable(LispSymbols.IdKeyword);
			Compound cexpand__params = (AppSettingAtoms.UnusedCompound23 != null) ? (Compound)AppSettingAtoms.UnusedCompound23 : AppSettingAtoms.UnusedCompound23 = new Compound(AppSettingAtoms.InfoKey, Compound.nil);
			Flowable cexpand__result_var = cexpand__var.apply(cexpand__params, null, globals);
			Flowable cavltrotater_result_var = exp__A_.apply(cavltsortd_result_var.crossCons(cexpand__result_var.crossCons(Compound.nil)), null, globals);
			Flowable expand_var = env.lookupVariable(LispSymbols.IdKeyword);
			Compound expand_var_params = (AppSettingAtoms.UnusedCompound19 != null) ? (Compound)AppSettingAtoms.UnusedCompound19 : AppSettingAtoms.UnusedCompound19 = new Compound(AppSettingAtoms.AssemblyNameKey, Compound.nil);
			Flowable expand_var_result_var = expand_var.apply(expand_var_params, null, globals);
			// The outermost application adds the Id result for AssemblyNameKey to the three-level
			// chain.
			return exp__A.apply(cavltrotater_result_var.crossCons(expand_var_result_var.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Body of closure 3. It builds the same AssignOp shape as BuildSecondStage, but the Id
		/// call uses ExeNameKey.
		/// </summary>
		public Flowable BuildFirstStage(Environment env, Globals globals)
		{
			Flowable vformat_ = env.lookupVariable(LispSymbols.AssignOp);
			Flowable exp__A = env.lookupVariable(LispSymbols.DotKeyword);
			Flowable exp__A___ = env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.WithoutMap).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			Flowable cext_result_var = env.lookupVariable(LispSymbols.IdKeyword);
			// The cached (ExeNameKey) list is kept in UnusedCompound18.
			Compound cext_result_var_params = (AppSettingAtoms.UnusedCompound18 != null) ? (Compound)AppSettingAtoms.UnusedCompound18 : AppSettingAtoms.UnusedCompound18 = new Compound(AppSettingAtoms.ExeNameKey, Compound.nil);
			Flowable cext_result_var_result_var = cext_result_var.apply(cext_result_var_params, null, globals);
			return vformat_.apply(exp__A.apply(exp__A___.crossCons(cext_result_var_result_var.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.ZVariable).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// EqualsMarker match for closure 2; the operands go to CollectFirstOperand.
		/// </summary>
		public Flowable ExtractFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.EqualsMarker)) != null)
			{
				return CollectFirstOperand(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// DotMarker match for closure 2; the operands go to BindSecondPair.
		/// </summary>
		public Flowable ExtractSecondOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindSecondPair(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y for the closure-2 DotMarker match and requires exactly two operands.
		/// </summary>
		public Flowable BindSecondPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y for the closure-0 EqualsMarker path and requires exactly two operands.
		/// </summary>
		public Flowable BindFifthPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 1. It builds the same AssignOp shape as BuildSecondStage, but the Id
		/// call uses CompanyNameKey.
		/// </summary>
		public Flowable BuildFourthStage(Environment env, Globals globals)
		{
			Flowable vformat_ = env.lookupVariable(LispSymbols.AssignOp);
			Flowable exp__A = env.lookupVariable(LispSymbols.DotKeyword);
			Flowable exp__A___ = env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.WithoutMap).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			Flowable cext_result_var = env.lookupVariable(LispSymbols.IdKeyword);
			// The cached (CompanyNameKey) list in UnusedCompound20 is shared with
			// EvaluateThirdBody.
			Compound cext_result_var_params = (AppSettingAtoms.UnusedCompound20 != null) ? (Compound)AppSettingAtoms.UnusedCompound20 : AppSettingAtoms.UnusedCompound20 = new Compound(AppSettingAtoms.CompanyNameKey, Compound.nil);
			Flowable cext_result_var_result_var = cext_result_var.apply(cext_result_var_params, null, globals);
			return vformat_.apply(exp__A.apply(exp__A___.crossCons(cext_result_var_result_var.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.ZVariable).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// DotMarker match for closure 0; the operands go to BindSixthPair.
		/// </summary>
		public Flowable ExtractSixthOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindSixthPair(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y for the closure-0 DotMarker match and requires exactly two operands.
		/// </summary>
		public Flowable BindSixthPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same single-argument rule as BindSingleArgument, used by closure 0.
		/// </summary>
		public Flowable BindOneFormal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Expression, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closure 0 once Expression is bound.
		/// </summary>
		public Flowable EvaluateThird(Environment env, Globals globals)
		{
			return EvaluateThirdBody(env, globals);
		}
		/// <summary>
		/// Same pattern order as EvaluateBody. A DotMarker match returns a key chain ending in
		/// CompanyNameKey, and an EqualsMarker match creates closure 1.
		/// </summary>
		public Flowable EvaluateThirdBody(Environment env, Globals globals)
		{
			Sexp exp__A___params = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable exp__A__params = null;
			Frame exp__A__params_frame = PairFrame.nil;
			// For (. a b), X=a and Y=b are bound and the else branch builds the chain.
			bool condition = ((exp__A__params = ExtractSixthOperator(exp__A___params, exp__A__params_frame, env, globals)) != KStream.theEmptyStream);
			if (!condition)
			{
				// For (= (. a b) c), Z=c is bound through the label-0 continuation.
				condition = ((exp__A__params = ExtractFourthOperator(exp__A___params, exp__A__params_frame, env, globals)) != KStream.theEmptyStream);
				if (condition)
				{
					env = env.adjoin((Frame)(exp__A__params.getHead()));
					// Built like the closure-4 log call, but with CompanyNameKey and an id-1
					// closure that later runs BuildFourthStage over this env.
					return env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(AppSettingAtoms.CompanyNameKey.crossCons(env.lookupVariable(LispSymbols.EqualsMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.YVariable).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ZVariable).crossCons((Flowable)Compound.nil)), null, globals).crossCons(new AmbClosure(1, env, globals).crossCons((Flowable)Compound.nil))), null, globals);
				}
				else
				{
					exp__A__params = PairFrame.nil;
					return Compound.nil;
				}
			}
			else
			{
				// The chain is DotKeyword(DotKeyword(DotKeyword(Id(MyKey), Id(ApplicationKey)),
				// Id(InfoKey)), Id(CompanyNameKey)), built from the inside out.
				env = env.adjoin((Frame)(exp__A__params.getHead()));
				Flowable exp__A_ = env.lookupVariable(LispSymbols.DotKeyword);
				Flowable exp__A__ = env.lookupVariable(LispSymbols.DotKeyword);
				Flowable exp__A___ = env.lookupVariable(LispSymbols.DotKeyword);
				Flowable exp__A____ = env.lookupVariable(LispSymbols.IdKeyword);
				// Reads or creates the same shared cached lists used by EvaluateBody and
				// ForceSolutionsAndBuild.
				Compound exp__A____params = (AppSettingAtoms.UnusedCompound25 != null) ? (Compound)AppSettingAtoms.UnusedCompound25 : AppSettingAtoms.UnusedCompound25 = new Compound(AppSettingAtoms.MyKey, Compound.nil);
				Flowable exp__A___result_var = exp__A____.apply(exp__A____params, null, globals);
				Flowable exp__A_____ = env.lookupVariable(LispSymbols.IdKeyword);
				Compound exp__A_____params = (AppSettingAtoms.UnusedCompound24 != null) ? (Compound)AppSettingAtoms.UnusedCompound24 : AppSettingAtoms.UnusedCompound24 = new Compound(AppSettingAtoms.ApplicationKey, Compound.nil);
				Flowable exp__A_____result_var = exp__A_____.apply(exp__A_____params, null, globals);
				Flowable exp__A__result_var = exp__A___.apply(exp__A___result_var.crossCons(exp__A_____result_var.crossCons(Compound.nil)), null, globals);
				Flowable exp__A______ = env.lookupVariable(LispSymbols.IdKeyword);
				Compound exp__A______params = (AppSettingAtoms.UnusedCompound23 != null) ? (Compound)AppSettingAtoms.UnusedCompound23 : AppSettingAtoms.UnusedCompound23 = new Compound(AppSettingAtoms.InfoKey, Compound.nil);
				Flowable exp__A______result_var = exp__A______.apply(exp__A______params, null, globals);
				Flowable exp__A_result_var = exp__A__.apply(exp__A__result_var.crossCons(exp__A______result_var.crossCons(Compound.nil)), null, globals);
				Flowable exp__A________ = env.lookupVariable(LispSymbols.IdKeyword);
				Compound exp__A________params = (AppSettingAtoms.UnusedCompound20 != null) ? (Compound)AppSettingAtoms.UnusedCompound20 : AppSettingAtoms.UnusedCompound20 = new Compound(AppSettingAtoms.CompanyNameKey, Compound.nil);
				Flowable exp__A________result_var = exp__A________.apply(exp__A________params, null, globals);
				// The outermost application adds the Id result for CompanyNameKey.
				return exp__A_.apply(exp__A_result_var.crossCons(exp__A________result_var.crossCons(Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// EqualsMarker match for closure 0; the operands go to CollectFourthOperand.
		/// </summary>
		public Flowable ExtractFourthOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.EqualsMarker)) != null)
			{
				return CollectFourthOperand(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Closure-0 counterpart of CollectArguments. The continuation uses label 0, so Z is bound
		/// by BindFourthSymbol.
		/// </summary>
		public Flowable CollectFourthOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The state array must keep the order {remaining operands, env, globals}, because
				// call casts its elements by position.
				return ExtractFifthOperator(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Z from a one-element remainder on the closure-0 path; any other length yields the
		/// empty stream.
		/// </summary>
		public Flowable BindFourthSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZVariable, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// DotMarker operand check inside the EqualsMarker form for closure 0; the operands go to
		/// BindFifthPair.
		/// </summary>
		public Flowable ExtractFifthOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindFifthPair(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Gives a closure with the same id bound to another environment; passing null for globals
		/// has no effect because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AmbClosure(closureid, env, null);
		}
	}
}
