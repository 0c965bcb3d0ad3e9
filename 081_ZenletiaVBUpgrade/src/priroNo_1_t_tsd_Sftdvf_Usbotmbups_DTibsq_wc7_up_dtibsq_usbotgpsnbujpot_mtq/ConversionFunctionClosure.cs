/*
 * Rewrites a call to one of four conversion functions into a cast expression by matching its
 * argument list into frames of bindings. The closureid given at construction picks the rule in
 * apply: 0 for the CInt name, 1 for CLng, 2 for CSng and 3 for CDbl. Each rule first matches an Id
 * form holding the function name, then exactly one ParamMarker form holding exactly one
 * expression, which it binds to ExpressionName in a frame that starts empty. That frame is
 * adjoined to the closure's environment, and the Cast variable is applied to the looked-up type
 * and the bound expression. Continuations passed to flatmap come back into the class through call,
 * whose integer labels pick the next step.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	#pragma warning disable 108, 114

	/// <summary>
	/// Closure atom whose rules share one continuation space in call: even labels resume argument
	/// matching and odd labels build the cast. Each rule owns one even and one odd label, so rule 0
	/// uses 0 and 1, rule 1 uses 2 and 3, rule 2 uses 4 and 5, and rule 3 uses 6 and 7. A new rule
	/// needs a new pair of labels in both apply and call.
	/// </summary>
	[Serializable]
	public class ConversionFunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs, expected from 0 to 3; getcopy passes it on, so a copy keeps
		/// the same rule.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The environment goes to the base ClosureAtom, and apply and call later read it as env.
		/// The globals argument is not stored, because every method that needs globals receives it
		/// per call.
		/// </summary>
		public ConversionFunctionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Builds the result for a matched CDbl call, so env must already hold the ExpressionName
		/// binding made by BindCDblExpression. The DoubleType variable is applied to an empty
		/// argument list. Its result and the bound expression are joined by crossCons into the
		/// argument list, type first, and the Cast variable is applied to that list. Both apply
		/// calls pass null as their expression argument. Reached from apply for rule 3 and from
		/// label 7 in call.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDoubleCast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Cast).apply(env.lookupVariable(TransformationSymbols.DoubleType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Final step of matching the Id form for the CLng rule. exp is the cdr of that form and
		/// must be a one-element list whose element is equalp to KnownAtoms.CLngFunctionName. On
		/// success the incoming frame is returned unchanged as the single result and gains no
		/// bindings. An empty list, a second element or any other name gives the empty stream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCLngName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For example, a list holding only the CLng name passes. The same name followed by
			// another atom fails on the cdr check, and the CInt name fails on equalp.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(KnownAtoms.CLngFunctionName)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same construction as BuildDoubleCast but with the LongType value. It runs for rule 1
		/// from apply and from label 3 in call, and it relies on ExpressionName having been bound
		/// by BindCLngExpression.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLongCast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Cast).apply(env.lookupVariable(TransformationSymbols.LongType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Last matching step of the CDbl rule. exp is the cdr of the ParamMarker form and must
		/// contain exactly one expression. That expression is bound to ExpressionName, the name
		/// BuildDoubleCast later looks up. The frame that addBinding returns is the match result. A
		/// ParamMarker form with no element or with two or more elements gives the empty stream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCDblExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExpressionName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached through label 0 with the arguments left after the Id form. Exactly one argument
		/// must remain, so a CInt call with no argument or with two arguments fails here, and apply
		/// then sees the empty stream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCIntArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchCIntParam(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point for the CDbl rule. Matching starts from PairFrame.nil, so the only bindings
		/// are those this match makes. The first argument must be the Id form naming CDbl. Each
		/// frame that step yields goes through flatmap to label 6 with the remaining arguments. An
		/// empty args list fails at once.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCDblCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The state array order of exp.cdr, env and globals must stay in step with the
				// casts of state[0], state[1] and state[2] in case 6 of call.
				return MatchCDblId(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached through label 6 with the arguments after the Id form. It requires exactly one
		/// remaining argument and hands that argument, together with the frame from the name match,
		/// to MatchCDblParam.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCDblArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchCDblParam(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks with WfeHelper.wfeFunctorCheckExpression that the lone argument is a ParamMarker
		/// form. On success the checked value is treated as a Compound, and its cdr goes to
		/// BindCDblExpression. A null result from the check gives the empty stream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCDblParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checker's result, so the cast on the next line applies to
			// that returned value and not to the original argument.
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ParamMarker))) != null))
			{
				return BindCDblExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks that the first call argument is an Id form and passes its cdr to MatchCDblName. A
		/// frame therefore reaches the argument step only when the single name equals the CDbl
		/// name.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCDblId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id))) != null))
			{
				return MatchCDblName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same test as MatchCLngName, against KnownAtoms.CDblFunctionName. It returns the frame
		/// unchanged on success and the empty stream otherwise.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCDblName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(KnownAtoms.CDblFunctionName)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same construction as BuildDoubleCast but with the SingleType value. It is used for rule
		/// 2 from apply and from label 5, after BindCSngExpression has bound ExpressionName.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleCast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Cast).apply(env.lookupVariable(TransformationSymbols.SingleType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Entry point for rule 0, the CInt rule. It starts from the empty frame, matches the Id
		/// form and continues through label 0 with the remaining arguments, env and globals. The
		/// array order must match case 0 of call.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCIntCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchCIntId(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the one expression inside the CLng ParamMarker form to ExpressionName. Zero
		/// elements or more than one element give the empty stream, so BuildLongCast never runs
		/// without this binding.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCLngExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExpressionName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a one-element list equalp to KnownAtoms.CIntFunctionName. It passes the
		/// frame through unchanged and otherwise yields the empty stream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCIntName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(KnownAtoms.CIntFunctionName)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same construction as BuildDoubleCast but with the IntType value. It is used for rule 0
		/// from apply and from label 1 in call.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildIntCast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Cast).apply(env.lookupVariable(TransformationSymbols.IntType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Entry point for rule 2, the CSng rule. It starts from the empty frame, matches the Id
		/// form for CSng and continues through label 4, whose state layout is the same as for the
		/// other even labels.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCSngCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchCSngId(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached through label 4. It requires exactly one argument after the Id form and passes
		/// that argument to MatchCSngParam.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCSngArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchCSngParam(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For the CLng rule, checks that the lone argument is a ParamMarker form. It then hands
		/// the checked form's cdr to BindCLngExpression, or yields the empty stream if the check
		/// returns null.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCLngParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ParamMarker))) != null))
			{
				return BindCLngExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For the CLng rule, checks for the Id form and passes its cdr on to the name test in
		/// MatchCLngName.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCLngId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id))) != null))
			{
				return MatchCLngName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point for rule 1, the CLng rule. It starts from the empty frame, matches the Id
		/// form naming CLng and continues through label 2 with the remaining arguments, env and
		/// globals.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCLngCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchCLngId(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached through label 2. It requires exactly one argument after the Id form and sends
		/// that argument to MatchCLngParam.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCLngArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchCLngParam(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For the CInt rule, checks for the Id form and passes its cdr to MatchCIntName.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCIntId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id))) != null))
			{
				return MatchCIntName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For the CInt rule, checks that the lone argument is a ParamMarker form. It gives the
		/// checked form's cdr to BindCIntExpression, or yields the empty stream when the check
		/// returns null.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCIntParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ParamMarker))) != null))
			{
				return BindCIntExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For the CSng rule, checks for the Id form and passes its cdr to MatchCSngName.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCSngId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id))) != null))
			{
				return MatchCSngName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the one expression inside the CSng ParamMarker form to ExpressionName for
		/// BuildSingleCast. Any other element count gives the empty stream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCSngExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExpressionName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a one-element list equalp to KnownAtoms.CSngFunctionName and returns the
		/// incoming frame unchanged when it does.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCSngName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(KnownAtoms.CSngFunctionName)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the one expression inside the CInt ParamMarker form to ExpressionName for
		/// BuildIntCast. Any other element count gives the empty stream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCIntExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExpressionName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For the CSng rule, checks that the lone argument is a ParamMarker form and passes the
		/// checked form's cdr to BindCSngExpression.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCSngParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ParamMarker))) != null))
			{
				return BindCSngExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation entry for the GenericInternalFunction objects this class creates, with the
		/// label fixed when each object was built. Even labels treat arg itself as the frame from
		/// the Id match and read state as remaining arguments, environment and globals. Odd labels
		/// take the head of arg as the frame and read only globals from state. A label outside 0 to
		/// 7 leaves answer null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			switch (label)
			{
				case 7:
				{
					// The environment used here is the closure's own env, not one from state. The
					// adjoined result is written to the static InternalFunction.addjoinresult and
					// read on the next line. Because that field is shared, its value is only
					// meaningful right after this assignment.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					answer = BuildDoubleCast(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}break;

				case 6:
				{
					// Here arg is cast straight to Frame, unlike the odd labels, which take its
					// head.
					answer = MatchCDblArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}break;

				case 5:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					answer = BuildSingleCast(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}break;

				case 4:
				{
					answer = MatchCSngArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}break;

				case 3:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					answer = BuildLongCast(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}break;

				case 2:
				{
					answer = MatchCLngArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}break;

				case 1:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					answer = BuildIntCast(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}break;

				case 0:
				{
					answer = MatchCIntArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}break;
			}
			return answer;
		}

		/// <summary>
		/// Runs the rule chosen by closureid against args. When exp is not CallXOperator, only the
		/// first matching frame, taken by getHead, builds the cast directly. When exp is
		/// CallXOperator, flatmap builds a cast for each matching frame through the rule's odd
		/// label. A failed match is resolved by the checks after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
			bool test_;
			switch (closureid)
			{
				// Rule 3, CDbl, whose continuations use labels 6 and 7.
				case 3:
				{
					aux = MatchCDblCall(args, env, globals);
					// On a failed match answer stays null in this case, and the fallback after the
					// switch assigns it.
					test_ = (aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!test_)
					{
						// Example for closureid 0: args made of the Id form with the CInt name and
						// one ParamMarker form holding an expression E match to a frame that binds
						// ExpressionName to E. With exp not CallXOperator, BuildIntCast runs in
						// env adjoined with that frame and applies Cast to the IntType value and
						// E.
						test_ = (exp == TransformationSymbols.CallXOperator);
						if (!test_)
						{
							answer = BuildDoubleCast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
						}
						else
						{
							answer = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
						}
					}
				}break;

				// Rule 2, CSng, whose continuations use labels 4 and 5.
				case 2:
				{
					aux = MatchCSngCall(args, env, globals);
					test_ = (aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!test_)
					{
						test_ = (exp == TransformationSymbols.CallXOperator);
						if (!test_)
						{
							answer = BuildSingleCast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
						}
						else
						{
							answer = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
						}
					}
				}break;

				// Rule 1, CLng, whose continuations use labels 2 and 3.
				case 1:
				{
					aux = MatchCLngCall(args, env, globals);
					test_ = (aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!test_)
					{
						test_ = (exp == TransformationSymbols.CallXOperator);
						if (!test_)
						{
							answer = BuildLongCast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
						}
						else
						{
							answer = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
				}break;

				// Rule 0, CInt, whose continuations use labels 0 and 1.
				case 0:
				{
					aux = MatchCIntCall(args, env, globals);
					test_ = (aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!test_)
					{
						test_ = (exp == TransformationSymbols.CallXOperator);
						if (!test_)
						{
							answer = BuildIntCast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
						}
						else
						{
							answer = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
				}break;
			}
			// Fallback for a match that gave the empty stream. Under CallXOperator the result is
			// the empty stream. A SymbolAtom exp is returned as it is. Any other exp raises
			// OutOfTheLanguageException carrying exp.
			test_ = !((aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if (!test_)
			{
				test_ = !((exp == TransformationSymbols.CallXOperator));
				if (!test_)
				{
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A failed match with a symbol passes the symbol through unchanged instead of
					// throwing, so the caller can go on with the original form.
					test_ = !((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
					if (!test_)
					{
						answer = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return answer;
		}

		/// <summary>
		/// Rebinds the same rule to another environment. globals is passed as null, which does no
		/// harm because the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConversionFunctionClosure(closureid, env, null);
		}
	}
}
