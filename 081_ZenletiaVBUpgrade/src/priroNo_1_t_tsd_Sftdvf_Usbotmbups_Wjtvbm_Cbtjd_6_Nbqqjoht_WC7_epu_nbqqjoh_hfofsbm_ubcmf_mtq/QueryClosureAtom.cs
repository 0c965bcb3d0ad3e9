/*
 * Matches Kablok s-expression patterns against a frame of bindings and rewrites a query expression
 * into calls on functions looked up in the environment. Each match method returns either an
 * extended Frame on success or KStream.theEmptyStream on failure, so one failed functor or
 * argument-count check ends the chain. Forms with several arguments continue through flatmap into
 * numbered GenericInternalFunction continuations on this closure. CreateBindingFrame binds
 * Expression, which EvaluateQueryBody reads before trying three patterns in turn.
 * EvaluateAlternativeQuery defines Resx, which EvaluateFallbackQuery then reads.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	public partial class QueryClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Accepts only a list of exactly one element: the test fails for nil and for any list
		/// whose cdr is not nil, so (a b) yields the empty stream.
		/// </summary>
		public Flowable EvaluateFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchFirstArgumentForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFirstArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The assignment reuses exp for the checked result. A non-null value is cast to
			// Compound and its cdr, the argument list, is passed on, so the functor itself is
			// never bound.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType))) != null)
			{
				return BindFirstArgument2((((Compound) exp).cdr) as Compound, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
        public Flowable BindFirstArgument2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				// Binds FontString to the sole argument and returns the extended frame as the
				// success value.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FontString, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType))) != null)
			{
				// Only the arguments after the CallType functor reach ConjoinArguments.
				return ConjoinArguments((((Compound) exp).cdr) as Compound, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
        /// <summary>
        /// An empty argument list fails instead of succeeding with the unchanged frame.
        /// </summary>
        public Flowable ConjoinArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matchresult = MatchFourthForm(exp.car, cframe, env, globals);
				
				// Continuation 28 is applied to every frame the first argument's match produced,
				// carrying the remaining arguments, so each later argument is matched under every
				// earlier solution.
				return matchresult.flatmap(new GenericInternalFunction(this, 28, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element rule as EvaluateFirstArgument, but the element must be a
			// ParamListType form.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchThirdForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType))) != null)
			{
				return BindSecondArgument((((Compound) exp).cdr) as Compound, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
        public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				// Binds ColumnIndex to the sole argument of the ParamListType form.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ColumnIndex, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))) != null)
			{
				return ConjoinRemainingArguments((((Compound) exp).cdr) as Compound, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
        public Flowable ConjoinRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// X is bound to the first argument before the check, because
				// InvokeSolverWithEnvironment reads X from the adjoined frame.
				Flowable sexp = AddArgumentBinding(exp.car, cframe, env, globals);
				Flowable matchresult = SolveMatchResult(sexp, env, globals);
				
				// Continuation 27 carries the remaining arguments over each frame that passed
				// SolveMatchResult.
				return matchresult.flatmap(new GenericInternalFunction(this, 27, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindThirdArgument2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				// Same one-element rule as the other Bind methods, binding SymbolY.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
        /// <summary>
        /// Runs a test on a candidate frame and keeps the frame only if the test's result allows
        /// it.
        /// </summary>
        public Flowable SolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if ((matchresult != KStream.theEmptyStream))
			{
				// The frame is adjoined to env so the test sees X.
				result = InvokeSolverWithEnvironment(env.adjoin((Frame) matchresult), globals);
				if ((result != KStream.theEmptyStream))
				{
					// With a single result, Globals.FALSE rejects the frame. Any other single
					// value passes the original frame through, so the test's own value is dropped.
					if (result.isSingletonStream())
					{
						if ((result != Globals.FALSE))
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
                        // With several results, continuation 26 receives each one together with
                        // the candidate frame.
                        result = result.flatmap(new GenericInternalFunction(this, 26, matchresult));
					}
				}
				else
				{
					// A test that yields no results rejects the frame, the same as FALSE.
					result = KStream.theEmptyStream;
				}
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable InvokeSolverWithEnvironment(Environment env, Globals globals)
		{
			// Applies the function bound to IsExpressionTruedbgridToComponentOne to a one-element
			// argument list holding X's value. crossCons onto Compound.nil builds that list.
			return env.lookupVariable(SymbolCatalog.IsExpressionTruedbgridToComponentOne).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals);
		}
		public Flowable AddArgumentBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp));
			return cframe;
		}
		public Flowable MatchFifthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))) != null)
			{
				// The argument list after the DotType functor needs two items.
				return BindTwoArguments((((Compound) exp).cdr) as Compound, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// X is bound before the second item is checked, but on failure the extended frame
				// is discarded.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				exp = exp.cdr;
			}

			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				// The second item must be the last. For example, (a (IdType Italic)) passes this
				// point and reaches the equality test.
				return MatchSixthForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSixthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType))) != null)
			{
				return CheckEqualityAtom((((Compound) exp).cdr) as Compound, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckEqualityAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a single argument that equalp VbRuntimeNames.Italic. It adds no
			// binding and returns the frame unchanged.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || (! exp.car.equalp((Sexp) VbRuntimeNames.Italic))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
        public Flowable CreateBindingFrame(Compound exp, Environment env, Globals globals)
		{
			Frame sframe;
			// Starts from PairFrame.nil rather than an incoming frame, so the result holds only
			// the Expression binding.
			sframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				sframe = sframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
				return sframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RunQuery(Environment env, Globals globals)
		{
			return EvaluateQueryBody(env, globals);
		}
        public Flowable EvaluateQueryBody(Environment env, Globals globals)
		{
            // getHead takes the first value bound to Expression.
            Sexp datum = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;

			// The three patterns are tried in order and the first non-empty match wins. Only its
			// head frame is adjoined, so further solutions of that match are ignored.
			if ((result = EvaluateDoubleHead(datum, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Builds DotMarker(ArrowRes(X), IdMarker(PendingCompound63)). PendingCompound63 is
				// created on first use as a one-element list of GdiCharSet and cached in the
				// static field for later calls.
				return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((Compound)(((Sexp) VbRuntimeNames.PendingCompound63) != null ? VbRuntimeNames.PendingCompound63 : (VbRuntimeNames.PendingCompound63 = new Compound(VbRuntimeNames.GdiCharSet, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((result = ParseNegation(datum, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// RunRuleQuery runs with the bindings of the ParseNegation match.
				return RunRuleQuery(env, globals);
			}
			else if ((result = ParseConjunction(datum, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return EvaluateAlternativeQuery(env, globals);
			}
			// When no pattern matches, nil is returned rather than the empty stream.
			return Compound.nil;
		}
        /// <summary>
        /// Defines Resx as ArrowRes(X) and forces all its solutions before the test.
        /// EvaluateFallbackQuery reads Resx, so it must run only after this definition.
        /// </summary>
        public Flowable EvaluateAlternativeQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.Resx, env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Only the head of IsOleFontToStdoleFont(X) is checked, and any value other than
			// Globals.FALSE takes this branch.
			if ((env.lookupVariable(SymbolCatalog.IsOleFontToStdoleFont).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
			{
				// Builds AssignOperator(DotMarker(Resx, IdMarker(PendingCompound62)),
				// ForceType(ShortType(), Z)). PendingCompound62 is cached the same way, as a
				// one-element list of Charset.
				return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.Resx).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((Compound)(((Sexp) VbRuntimeNames.PendingCompound62) != null ? VbRuntimeNames.PendingCompound62 : (VbRuntimeNames.PendingCompound62 = new Compound(VbRuntimeNames.Charset, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ShortType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			
            // Reached when the test's head is FALSE, with Resx already defined.
            return EvaluateFallbackQuery(env, globals);
		}
        public Flowable EvaluateFallbackQuery(Environment env, Globals globals)
		{
            // Applies the GetClassRef member resolved through the Helpers value to the cached
            // one-element list of FontHelper. All its solutions are forced, but the result itself
            // is discarded.
            MUtils.the_sexecuting(SymbolCatalog.GetClassRef, env.lookupVariable(SymbolCatalog.Helpers)).apply((Compound)(((Sexp) VbRuntimeNames.PendingCompound65) != null ? VbRuntimeNames.PendingCompound65 : (VbRuntimeNames.PendingCompound65 = new Compound(VbRuntimeNames.FontHelper, Compound.nil))), null, globals).forceAllSolutions();
            // Builds AssignOperator(Resx, FuncallMarker(DotMarker(Resx,
            // IdMarker(PendingCompound64)), NamedParameter(GdiCharSetLower,
            // ForceTypeDynamic(ByteType(), Z)))). Each crossCons chain ending in Compound.nil
            // forms one argument list.
            return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.Resx).crossCons(env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.Resx).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((Compound)(((Sexp) VbRuntimeNames.PendingCompound64) != null ? VbRuntimeNames.PendingCompound64 : (VbRuntimeNames.PendingCompound64 = new Compound(VbRuntimeNames.Change, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NamedParameter).apply(((Sexp) VbRuntimeNames.GdiCharSetLower).crossCons(env.lookupVariable(SymbolCatalog.ForceTypeDynamic).apply(env.lookupVariable(SymbolCatalog.ByteType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
	}
}
