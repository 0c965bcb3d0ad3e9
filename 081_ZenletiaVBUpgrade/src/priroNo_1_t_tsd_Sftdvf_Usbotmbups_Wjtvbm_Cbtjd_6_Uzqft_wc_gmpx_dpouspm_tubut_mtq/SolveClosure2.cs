/*
 * Defines three Visual Basic error-handling statement forms as runtime types, each a type
 * constructor paired with a closure class. A constructor registers itself under
 * PredefinedStatement and matches argument lists, where the single-argument form binds its
 * argument to LineSymbol. Its execbody attaches three closures, ids 0, 1 and 2, as the GetStr,
 * Lprint and ToRes methods of the environment. Each closure's apply dispatches on that id: id 0
 * yields BlankPlaceholderAtom, id 1 yields the form's statement atom, and id 2 builds the result
 * by calling operators looked up in the environment. The closure classes share the lazily built
 * rule lists cached in VisualBasicTokens.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	/// <summary>
	/// Closure behind the methods of the NilTypeConstructor2 form; closureid picks which of its
	/// three bodies apply runs.
	/// </summary>
	[Serializable]
	public class SolveClosure2 : ClosureAtom
	{
		/// <summary>
		/// When SwFeatureOnErrorToTryCatch is on, enables two rules before building the result; it
		/// returns whatever VbOnErrorResumeNextOperator gives for an empty argument list.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			// Asks the SwitchableFeatureManager, through its IsFeatureOn member, about the
			// one-element list holding the SwFeatureOnErrorToTryCatch value.
			Flowable featureOn = MUtils.the_sexecuting(VbSymbolAtoms.IsFeatureOn, env.lookupVariable(VbSymbolAtoms.SwitchableFeatureManager))
				.apply(env.lookupVariable(VbSymbolAtoms.SwFeatureOnErrorToTryCatch).crossCons((Flowable)Compound.nil), null, globals);
			((object)featureOn.getHead() == (object)Globals.FALSE ? Globals.TRUE : RunSequence(env, globals)).forceAllSolutions();
			// The operator is looked up in the adjoined local environment, so any binding made
			// during this call is visible to it.
			return env.lookupVariable(VbSymbolAtoms.VbOnErrorResumeNextOperator).apply((Compound)Compound.nil, null, globals);
		}

		/// <summary>
		/// Passes two one-element lists, (Sub OnErrorToTryCatch) and then (Sub
		/// CommentErrorHandling), to the UseRule member of the SelectiveRulesManager.
		/// </summary>
		public Flowable RunSequence(Environment env, Globals globals)
		{
			Flowable useTryCatchRule = MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager));
			// The list is built on first use and stored in a static slot, so later calls from this
			// class and from CheckClosure reuse the same object.
			if ((object)VisualBasicTokens.CompoundSlot05 == null)
				VisualBasicTokens.CompoundSlot05 = new Compound((Sexp)VisualBasicTokens.SubAtom, new Compound((Sexp)VisualBasicTokens.OnErrorToTryCatchAtom, (Compound)Compound.nil));
			// The first rule call is forced here, because its result would otherwise be dropped
			// unevaluated; the second result is returned to the caller, who forces it.
			useTryCatchRule.apply(VisualBasicTokens.CompoundSlot05, null, globals).forceAllSolutions();

			Flowable useCommentRule = MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager));
			if ((object)VisualBasicTokens.CompoundSlot04 == null)
				VisualBasicTokens.CompoundSlot04 = new Compound((Sexp)VisualBasicTokens.SubAtom, new Compound((Sexp)VisualBasicTokens.CommentErrorHandlingAtom, (Compound)Compound.nil));
			return useCommentRule.apply(VisualBasicTokens.CompoundSlot04, null, globals);
		}

		/// <summary>
		/// Ignores both arguments and returns a shared token, the same on every call.
		/// </summary>
		public Flowable FailureResult(Environment env, Globals globals)
		{
			return VisualBasicTokens.OnErrorResumeNextAtom;
		}

		public Flowable SuccessResult(Environment env, Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom;
		}

		/// <summary>
		/// Selects the body in apply: 0 for SuccessResult, 1 for FailureResult, 2 for
		/// EvaluateNegation.
		/// </summary>
		public int closureid = 0;

		public SolveClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Only an empty argument list is accepted. Any other list takes the fallback: the empty
		/// stream when exp is CallXOperator, exp itself when it is another symbol, or an
		/// OutOfTheLanguageException. An id outside 0..2 skips both paths and returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;

			if (closureid >= 0 && closureid <= 2)
			{
				if ((object)args == (object)Compound.nil)
				{
					frames = PairFrame.nil;
					// The empty frame is adjoined to the captured environment, so the bodies run
					// in a fresh scope rather than in env directly.
					var local = env.adjoin((Frame)frames.getHead());
					switch (closureid)
					{
						case 0:
							result = SuccessResult(local, globals);
							break;
						case 1:
							result = FailureResult(local, globals);
							break;
						default:
							result = EvaluateNegation(local, globals);
							break;
					}
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
			}

			// Also reached when frames is still null for an out-of-range id, but that null never
			// equals the empty stream.
			if ((object)frames == (object)KStream.theEmptyStream)
			{
				if ((object)exp == (object)VbSymbolAtoms.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Copies keep the same id bound to a new environment; the constructor does not use the
		/// globals argument, so passing null has no effect.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SolveClosure2(closureid, env, null);
		}
	}


	/// <summary>
	/// Statement form taking no arguments, tagged with OnErrorResumeNextMarker, whose ToRes method
	/// goes through SolveClosure2.
	/// </summary>
	[Serializable]
	public class NilTypeConstructor2 : TypeConstructor
	{
		/// <summary>
		/// Creates the constructor, which binds PredefinedStatement in env, and then binds functor
		/// to it as well.
		/// </summary>
		public static Flowable DefineNilType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new NilTypeConstructor2(env, globals));
		}

		/// <summary>
		/// The IsInitialized guard keeps repeated runs from attaching a second set of closures to
		/// the same environment.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (env.IsInitialized()) return;
			env.defineMethod(VbSymbolAtoms.GetStr, new SolveClosure2(0, env, globals));
			env.defineMethod(VbSymbolAtoms.Lprint, new SolveClosure2(1, env, globals));
			env.defineMethod(VbSymbolAtoms.ToRes, new SolveClosure2(2, env, globals));
		}

		/// <summary>
		/// Only the empty list matches, with an empty frame; any element makes the match fail with
		/// the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame alpha_1 = PairFrame.nil;
			if ((object)exp == (object)Compound.nil)
			{
				return alpha_1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Besides storing its environment, the constructor binds PredefinedStatement to itself in
		/// e, so merely creating one defines that name.
		/// </summary>
		public NilTypeConstructor2(Environment e, Globals g) : base(VbSymbolAtoms.OnErrorResumeNextMarker)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbolAtoms.PredefinedStatement;
			e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
		}
	}


	/// <summary>
	/// Closure behind the methods of the one-argument form; it reads the argument through
	/// LineSymbol, which SingleTypeConstructor.match binds.
	/// </summary>
	[Serializable]
	public class CheckClosure : ClosureAtom
	{
		/// <summary>
		/// Uses the same feature gate as SolveClosure2, then chooses how to pass the bound line
		/// value to VbOnErrorGotoOperator.
		/// </summary>
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			Flowable featureOn = MUtils.the_sexecuting(VbSymbolAtoms.IsFeatureOn, env.lookupVariable(VbSymbolAtoms.SwitchableFeatureManager))
				.apply(env.lookupVariable(VbSymbolAtoms.SwFeatureOnErrorToTryCatch).crossCons((Flowable)Compound.nil), null, globals);
			((object)featureOn.getHead() == (object)Globals.FALSE ? Globals.TRUE : RunGoalPair(env, globals)).forceAllSolutions();

			// A numeral, such as a line number 100, is turned into a string by NumberToString and
			// passed on directly, skipping the renaming in BindResult.
			Flowable isNumeral = env.lookupVariable(VbSymbolAtoms.IsNumeral).apply(env.lookupVariable(VbSymbolAtoms.LineSymbol).crossCons((Flowable)Compound.nil), null, globals);
			if ((object)isNumeral.getHead() == (object)Globals.FALSE)
				return BindResult(env, globals);

			Flowable number = env.lookupVariable(VbSymbolAtoms.NumberToString).apply(env.lookupVariable(VbSymbolAtoms.LineSymbol).crossCons((Flowable)Compound.nil), null, globals);
			return env.lookupVariable(VbSymbolAtoms.VbOnErrorGotoOperator).apply(number.crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// For a value that is not a numeral, IsKeywordInConflictInContext decides whether
		/// RsGetRenamedIdentifier replaces it; otherwise the value is passed as it stands.
		/// </summary>
		public Flowable BindResult(Environment env, Globals globals)
		{
			Flowable inConflict = env.lookupVariable(VbSymbolAtoms.IsKeywordInConflictInContext).apply(env.lookupVariable(VbSymbolAtoms.LineSymbol).crossCons((Flowable)Compound.nil), null, globals);
			Flowable label = (object)inConflict.getHead() == (object)Globals.FALSE
				? env.lookupVariable(VbSymbolAtoms.LineSymbol)
				: env.lookupVariable(VbSymbolAtoms.RsGetRenamedIdentifier).apply(env.lookupVariable(VbSymbolAtoms.LineSymbol).crossCons((Flowable)Compound.nil), null, globals);
			// Binds NewLine in the local scope and forces the definition, because the next line
			// looks NewLine up rather than using label directly.
			env.defineVariable(VbSymbolAtoms.NewLine, label).forceAllSolutions();
			return env.lookupVariable(VbSymbolAtoms.VbOnErrorGotoOperator).apply(env.lookupVariable(VbSymbolAtoms.NewLine).crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Same two rule calls as SolveClosure2.RunSequence, sharing the same cached lists.
		/// </summary>
		public Flowable RunGoalPair(Environment env, Globals globals)
		{
			Flowable useTryCatchRule = MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager));
			if ((object)VisualBasicTokens.CompoundSlot05 == null)
				VisualBasicTokens.CompoundSlot05 = new Compound((Sexp)VisualBasicTokens.SubAtom, new Compound((Sexp)VisualBasicTokens.OnErrorToTryCatchAtom, (Compound)Compound.nil));
			useTryCatchRule.apply(VisualBasicTokens.CompoundSlot05, null, globals).forceAllSolutions();

			Flowable useCommentRule = MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager));
			if ((object)VisualBasicTokens.CompoundSlot04 == null)
				VisualBasicTokens.CompoundSlot04 = new Compound((Sexp)VisualBasicTokens.SubAtom, new Compound((Sexp)VisualBasicTokens.CommentErrorHandlingAtom, (Compound)Compound.nil));
			return useCommentRule.apply(VisualBasicTokens.CompoundSlot04, null, globals);
		}

		public Flowable ProvedResult(Environment env, Globals globals)
		{
			return VisualBasicTokens.OnErrorGotoAtom;
		}

		public Flowable ExhaustedResult(Environment env, Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom;
		}

		/// <summary>
		/// 0 selects ExhaustedResult, 1 ProvedResult, 2 EvaluateCondition.
		/// </summary>
		public int closureid = 0;

		public CheckClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;

			if (closureid >= 0 && closureid <= 2)
			{
				if ((object)args == (object)Compound.nil)
				{
					frames = PairFrame.nil;
					var local = env.adjoin((Frame)frames.getHead());
					switch (closureid)
					{
						case 0:
							result = ExhaustedResult(local, globals);
							break;
						case 1:
							result = ProvedResult(local, globals);
							break;
						default:
							result = EvaluateCondition(local, globals);
							break;
					}
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
			}

			if ((object)frames == (object)KStream.theEmptyStream)
			{
				if ((object)exp == (object)VbSymbolAtoms.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new CheckClosure(closureid, env, null);
		}
	}


	/// <summary>
	/// Statement form taking one argument, tagged with OnErrorGotoMarker, whose methods go through
	/// CheckClosure.
	/// </summary>
	[Serializable]
	public class SingleTypeConstructor : TypeConstructor
	{
		public static Flowable DefineSingleType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleTypeConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (env.IsInitialized()) return;
			env.defineMethod(VbSymbolAtoms.GetStr, new CheckClosure(0, env, globals));
			env.defineMethod(VbSymbolAtoms.Lprint, new CheckClosure(1, env, globals));
			env.defineMethod(VbSymbolAtoms.ToRes, new CheckClosure(2, env, globals));
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame alpha_1 = PairFrame.nil;
			// Fails on an empty list and on any list whose cdr is not nil, so exactly one element
			// is required.
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}

			// The single element is bound to LineSymbol, which is the name EvaluateCondition and
			// BindResult read.
			alpha_1 = alpha_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.LineSymbol, exp.car));
			return alpha_1;
		}

		public SingleTypeConstructor(Environment e, Globals g) : base(VbSymbolAtoms.OnErrorGotoMarker)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbolAtoms.PredefinedStatement;
			e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
		}
	}


	/// <summary>
	/// Closure behind the methods of the NullaryTypeConstructor form, which takes no arguments;
	/// unlike the other two closures, its id 2 body checks no feature switch and enables no rules.
	/// </summary>
	[Serializable]
	public class WrapClosure : ClosureAtom
	{
		/// <summary>
		/// Calls VbOnErrorGotoOperator on a one-element list holding ZeroStringAtom, cached in its
		/// own static slot on first use.
		/// </summary>
		public Flowable ApplyWrapped(Environment env, Globals globals)
		{
			Flowable gotoOperator = env.lookupVariable(VbSymbolAtoms.VbOnErrorGotoOperator);
			if ((object)VisualBasicTokens.CompoundSlot06 == null)
				VisualBasicTokens.CompoundSlot06 = new Compound((Sexp)VisualBasicTokens.ZeroStringAtom, (Compound)Compound.nil);
			return gotoOperator.apply(VisualBasicTokens.CompoundSlot06, null, globals);
		}

		public Flowable WrapSuccess(Environment env, Globals globals)
		{
			return VisualBasicTokens.OnErrorGotoAtom;
		}

		public Flowable WrapFailure(Environment env, Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom;
		}

		public int closureid = 0;

		public WrapClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Same dispatch rules as SolveClosure2.apply: 0 gives WrapFailure, 1 gives WrapSuccess, 2
		/// gives ApplyWrapped.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;

			if (closureid >= 0 && closureid <= 2)
			{
				if ((object)args == (object)Compound.nil)
				{
					frames = PairFrame.nil;
					var local = env.adjoin((Frame)frames.getHead());
					switch (closureid)
					{
						case 0:
							result = WrapFailure(local, globals);
							break;
						case 1:
							result = WrapSuccess(local, globals);
							break;
						default:
							result = ApplyWrapped(local, globals);
							break;
					}
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
			}

			if ((object)frames == (object)KStream.theEmptyStream)
			{
				if ((object)exp == (object)VbSymbolAtoms.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new WrapClosure(closureid, env, null);
		}
	}


	/// <summary>
	/// Statement form taking no arguments, tagged with OnErrorGotoZeroMarker, whose methods go
	/// through WrapClosure.
	/// </summary>
	[Serializable]
	public class NullaryTypeConstructor : TypeConstructor
	{
		public static Flowable DefineNullaryType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new NullaryTypeConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (env.IsInitialized()) return;
			env.defineMethod(VbSymbolAtoms.GetStr, new WrapClosure(0, env, globals));
			env.defineMethod(VbSymbolAtoms.Lprint, new WrapClosure(1, env, globals));
			env.defineMethod(VbSymbolAtoms.ToRes, new WrapClosure(2, env, globals));
		}

		/// <summary>
		/// Only the empty list matches, as in NilTypeConstructor2.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame alpha_1 = PairFrame.nil;
			if ((object)exp == (object)Compound.nil)
			{
				return alpha_1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public NullaryTypeConstructor(Environment e, Globals g) : base(VbSymbolAtoms.OnErrorGotoZeroMarker)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbolAtoms.PredefinedStatement;
			e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
		}
	}
}
