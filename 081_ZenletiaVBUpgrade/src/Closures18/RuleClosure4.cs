/*
 * Implements a family of curried rule closures, selected by closureid, that bind argument lists to
 * named variables and then run a body or return the next closure. Ids 0, 2 and 4 take a first
 * argument group and return closures 1, 3 and 5 respectively, each built over the defining
 * environment extended with the new bindings. Ids 1, 3 and 5 take a single expression, bind it to
 * Expression and call helper procedures looked up in that environment. Matching steps return a
 * Frame on success or KStream.theEmptyStream on failure. When a step yields several solutions,
 * work resumes through call with a numbered label and a captured state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures18
{
		/// <summary>
		/// Each instance holds one closureid, and the same class serves as both the outer closures
		/// (0, 2, 4) and the inner ones they build (1, 3, 5); bindings reach an inner closure only
		/// through the env it is built over.
		/// </summary>
		[SerializableAttribute]
		public class RuleClosure4 : ClosureAtom
		{
			/// <summary>
			/// Used by closure 4. It needs at least two arguments: the first is bound to
			/// WebguiFieldName, the second to NewFieldName, and the rest go to EvaluateSegmentsLoop
			/// to become the TypeOpt segment. Fewer than two arguments yields the empty stream,
			/// which sends apply down its failure path.
			/// </summary>
			public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (!object.ReferenceEquals(exp, Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(MappingSymbols.WebguiFieldName, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if (!object.ReferenceEquals(exp, Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(MappingSymbols.NewFieldName, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// exp is passed both as the cursor and as the segment start, so TypeOpt begins as
				// an empty segment at the third argument.
				return EvaluateSegmentsLoop(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Matches zero or more trailing arguments that all satisfy the VbType test and binds
			/// them as one segment. tmpframe keeps the frame without TypeOpt for the type checks,
			/// while cframe carries the TypeOpt binding that is returned. Example: the rest is (a
			/// b) and both pass. The loop runs twice, setEnd moves the segment end past b, and
			/// CompleteIfEnd sees nil and returns cframe. If b fails, exp still points at b and the
			/// result is empty.
			/// </summary>
			public Flowable EvaluateSegmentsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable matchresult = null;
				Frame tmpframe = cframe;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				// The binding holds the SegmentAtom object itself, so later setEnd calls widen
				// what TypeOpt covers without rebinding.
				cframe = cframe.addBinding(new Binding(MappingSymbols.TypeOpt, segment));
				while (!object.ReferenceEquals(exp, Compound.nil))
				{
					if (!object.ReferenceEquals(matchresult = CheckIsTypeMatch(exp.car, tmpframe, env, globals), KStream.theEmptyStream))
					{
						exp = exp.cdr;
						if (matchresult.isSingletonStream())
						{
							tmpframe = (Frame)(matchresult.getHead());
						}
						else
						{
							// When the check yields several frames, the rest of the loop runs once
							// per frame through call label 5, with the advanced cursor and the
							// same segment start.
							return matchresult.flatmap(new GenericInternalFunction(this, 5, new Object[]{exp, iseg, env, globals}));
						}
					}
					else
					{
						return CompleteIfEnd(exp, cframe, env, globals);
					}
					// Extend the segment to include the element just accepted.
					segment.setEnd(exp);
				}
				return CompleteIfEnd(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Succeeds with the frame unchanged when the element passes AMHelper.isType for
			/// VbType; nothing new is bound.
			/// </summary>
			public Flowable CheckIsTypeMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!AMHelper.isType(MappingSymbols.VbType, exp, env, globals))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// The segment match succeeds only if every argument was consumed. Stopping early means
			/// some argument failed the VbType test, so the whole match fails.
			/// </summary>
			public Flowable CompleteIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (object.ReferenceEquals(exp, Compound.nil))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Builds closure 5 over env, which by then holds WebguiFieldName, NewFieldName and
			/// TypeOpt from closure 4.
			/// </summary>
			public Flowable CreateForwardClosure(Environment env, Globals globals)
			{
				return new RuleClosure4(5, env, globals);
			}
			
			/// <summary>
			/// Used by closure 5. It succeeds only for exactly one argument, which is bound to
			/// Expression; zero arguments, or two or more, give the empty stream.
			/// </summary>
			public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
			{
				Frame seqframe = PairFrame.nil;
				if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
				{
					seqframe = seqframe.addBinding(new Binding(MappingSymbols.Expression, exp.car));
					return seqframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Body of closure 5. When IsFeatureOn, called on the SwitchableFeatureManager with
			/// SwFeatureWebguiTest, does not answer FALSE, NewFieldName is overwritten with the
			/// WebguiFieldName value. forceAllSolutions makes that assignment happen before the
			/// lookups on the next line.
			/// </summary>
			public Flowable ExecuteBodyWithSearch(Environment env, Globals globals)
			{
				((Object.ReferenceEquals(MUtils.the_sexecuting(MappingSymbols.IsFeatureOn, env.lookupVariable(MappingSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MappingSymbols.SwFeatureWebguiTest).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE)) ? Globals.TRUE : env.setVariable(MappingSymbols.NewFieldName, env.lookupVariable(MappingSymbols.WebguiFieldName))).forceAllSolutions();
				// StandardFieldOptions is called with NewFieldName followed by TypeOpt (joined
				// with crossAppend), and the value it returns is itself applied to the single
				// Expression, so the helper is used in curried form.
				return env.lookupVariable(MappingSymbols.StandardFieldOptions).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(env.lookupVariable(MappingSymbols.TypeOpt).crossAppend(Compound.nil)), null, globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil), null, globals);
			}
			
			/// <summary>
			/// Used by closure 2. It works like BindPairArguments but with one leading argument,
			/// bound to NewFieldName, followed by the VbType segment TypeOpt; an empty argument
			/// list fails.
			/// </summary>
			public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
			{
				Frame seqframe = PairFrame.nil;
				if (!(object.ReferenceEquals(exp, Compound.nil)))
				{
					seqframe = seqframe.addBinding(new Binding(MappingSymbols.NewFieldName, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return EvaluateTail(exp, exp, seqframe, env, globals);
			}
			/// <summary>
			/// Same segment loop as EvaluateSegmentsLoop, but multi-solution results resume through
			/// call label 3 so the match continues here rather than in the other loop.
			/// </summary>
			public Flowable EvaluateTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable matchresult = null;
				Frame tmpframe = cframe;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(MappingSymbols.TypeOpt, segment));
				while (!object.ReferenceEquals(exp, Compound.nil))
				{
					if (!object.ReferenceEquals(matchresult = CheckTypeForTail(exp.car, tmpframe, env, globals), KStream.theEmptyStream))
					{
						exp = exp.cdr;
						if (matchresult.isSingletonStream())
						{
							tmpframe = (Frame)(matchresult.getHead());
						}
						else
						{
							return matchresult.flatmap(new GenericInternalFunction(this, 3, new Object[]{exp, iseg, env, globals}));
						}
					}
					else
					{
						return CompleteTailIfEnd(exp, cframe, env, globals);
					}
					segment.setEnd(exp);
				}
				return CompleteTailIfEnd(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Same VbType test as CheckIsTypeMatch; on success the frame passes through unchanged.
			/// </summary>
			public Flowable CheckTypeForTail(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!AMHelper.isType(MappingSymbols.VbType, exp, env, globals))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// Same end-of-list test as CompleteIfEnd: it succeeds only when the cursor reached
			/// nil.
			/// </summary>
			public Flowable CompleteTailIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (object.ReferenceEquals(exp, Compound.nil))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Builds closure 3 over an env holding NewFieldName and TypeOpt from closure 2.
			/// </summary>
			public Flowable CreateReverseClosure(Environment env, Globals globals)
			{
				return new RuleClosure4(3, env, globals);
			}
			
			/// <summary>
			/// Used by closure 3. It takes exactly one argument and binds it to Expression.
			/// </summary>
			public Flowable BindRuleArgument(Compound exp, Environment env, Globals globals)
			{
				Frame seqframe = PairFrame.nil;
				if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
				{
					seqframe = seqframe.addBinding(new Binding(MappingSymbols.Expression, exp.car));
					return seqframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable RunReverseBody(Environment env, Globals globals)
			{
				return RunReverseSearch(env, globals);
			}
			
			/// <summary>
			/// Tries two alternatives on the Expression value, in order. The first binds the value
			/// as LeftSide and succeeds only if ProcessMatchResult finds the guard not FALSE; it
			/// then calls NopKeyword with no arguments. Otherwise the value is bound as Other,
			/// StandardFieldOptions is called with NewFieldName and TypeOpt, and the result is
			/// applied to Expression, as in closure 5.
			/// </summary>
			public Flowable RunReverseSearch(Environment env, Globals globals)
			{
				Sexp exp = env.lookupVariable(MappingSymbols.Expression).getHead();
				Flowable matchresult = null;
				Frame tframe = PairFrame.nil;
				if (!object.ReferenceEquals(matchresult = ProcessMatchResult(AddSexpBinding(exp, tframe, env, globals), env, globals), KStream.theEmptyStream))
				{
					// Only the first solution frame is adjoined; any further solutions are not
					// used.
					env = env.adjoin((Frame)(matchresult.getHead()));
					return env.lookupVariable(MappingSymbols.NopKeyword).apply(Compound.nil, null, globals);
				}
				else
					if (!object.ReferenceEquals(matchresult = AddExpressionBinding(exp, PairFrame.nil, env, globals), KStream.theEmptyStream))
					{
						env = env.adjoin((Frame)(matchresult.getHead()));
						return env.lookupVariable(MappingSymbols.StandardFieldOptions).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(env.lookupVariable(MappingSymbols.TypeOpt).crossAppend(Compound.nil)), null, globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil), null, globals);
					}
					else
					{
						throw new OutOfTheLanguageException(AtomTable.UnmatchedRuleError);
					}
			}
			
			/// <summary>
			/// Always succeeds, binding the whole expression to Other.
			/// </summary>
			public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Other, expr));
				return cframe;
			}
			
			/// <summary>
			/// Applies the CheckGoalResult guard to a candidate frame. An empty candidate or an
			/// empty guard fails, and a single FALSE guard fails. Any other single value returns
			/// the candidate frame. A guard with several values is filtered value by value through
			/// call label 2, which keeps the candidate for each non-FALSE value.
			/// </summary>
			public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
			{
				if (object.ReferenceEquals(matchresult, KStream.theEmptyStream))
				{
					return KStream.theEmptyStream;
				}
				Flowable result = null;
				// The guard runs in env extended with the candidate's bindings, so LeftSide is
				// visible to it.
				result = CheckGoalResult(env.adjoin((Frame)(matchresult)), globals);
				if (object.ReferenceEquals(result, KStream.theEmptyStream))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (!object.ReferenceEquals(result, Globals.FALSE))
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
						return result.flatmap(new GenericInternalFunction(this, 2, new Object[]{matchresult}));
					}
				}
				return result;
			}
			
			/// <summary>
			/// Guard: FALSE when IsFeatureOn reports SwFeatureWebguiTest as FALSE, otherwise the
			/// current IsDesignMode value. The NopKeyword branch therefore needs the feature on and
			/// IsDesignMode not FALSE.
			/// </summary>
			public Flowable CheckGoalResult(Environment env, Globals globals)
			{
				return (object.ReferenceEquals(MUtils.the_sexecuting(MappingSymbols.IsFeatureOn, env.lookupVariable(MappingSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MappingSymbols.SwFeatureWebguiTest).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE)) ? Globals.FALSE : env.lookupVariable(MappingSymbols.IsDesignMode);
			}
			
			/// <summary>
			/// Always succeeds, binding the expression to LeftSide.
			/// </summary>
			public Flowable AddSexpBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.LeftSide, exp));
				return cframe;
			}
			
			/// <summary>
			/// Used by closure 0. It takes exactly one argument and binds it to NewFieldName.
			/// </summary>
			public Flowable BindTailArgument(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
				{
					cframe = cframe.addBinding(new Binding(MappingSymbols.NewFieldName, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Builds closure 1 over an env holding NewFieldName.
			/// </summary>
			public Flowable CreateRootClosure(Environment env, Globals globals)
			{
				return new RuleClosure4(1, env, globals);
			}
			
			/// <summary>
			/// Used by closure 1. It takes exactly one argument and binds it to Expression.
			/// </summary>
			public Flowable BindSymbolArguments(Compound exp, Environment env, Globals globals)
			{
				Frame seqframe = PairFrame.nil;
				if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
				{
					seqframe = seqframe.addBinding(new Binding(MappingSymbols.Expression, exp.car));
					return seqframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable ProcessRuleSet(Environment env, Globals globals)
			{
				return ProcessRuleSetBody(env, globals);
			}
			
			/// <summary>
			/// Body of closure 1. It dispatches on the shape of Expression through three
			/// alternatives, in order. An AmpDot form with operands X and Y is checked first. Next
			/// comes an AmpEquals form whose first term is (AmpDot X Y) and whose second term is Z.
			/// Anything else falls to the default. Each alternative builds its call from the
			/// bindings it adjoins to env.
			/// </summary>
			public Flowable ProcessRuleSetBody(Environment env, Globals globals)
			{
				Sexp exp = env.lookupVariable(MappingSymbols.Expression).getHead();
				Flowable matchresult = null;
				Frame tframe = PairFrame.nil;
				if (!object.ReferenceEquals(matchresult = ResolveSecondFunctor(exp, tframe, env, globals), KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)(matchresult.getHead()));
					// For (AmpDot X Y), CoordConv gets six arguments: (AmpDot X Y), DotKeyword
					// applied to ArrowRes of X and IdKeyword of NewFieldName, CoordPixel,
					// GetScalemode of (AmpDot X Y), the empty list, and AxisY.
					return env.lookupVariable(MappingSymbols.CoordConv).apply(
						env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(env.lookupVariable(MappingSymbols.SymbolY).crossCons(Compound.nil)), null, globals).crossCons(
							env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(
								env.lookupVariable(MappingSymbols.CoordPixel).crossCons(
									env.lookupVariable(MappingSymbols.GetScalemode).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(env.lookupVariable(MappingSymbols.SymbolY).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(
										Compound.nil.crossCons(env.lookupVariable(MappingSymbols.AxisY).crossCons(Compound.nil)))))),
						null, globals);
				}
				else
					if (!object.ReferenceEquals(matchresult = ResolveFunctorBody(exp, tframe, env, globals), KStream.theEmptyStream))
					{
						env = env.adjoin((Frame)(matchresult.getHead()));
						// For (AmpEquals (AmpDot X Y) Z), Expr holds the whole (AmpDot X Y) term,
						// and the call passes NewFieldName, X, Expr, Z and AxisY in that order.
						return env.lookupVariable(MappingSymbols.ConvertBasicBoundPropertyToPixel).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(env.lookupVariable(MappingSymbols.SymbolX).crossCons(env.lookupVariable(MappingSymbols.Expr).crossCons(env.lookupVariable(MappingSymbols.SymbolZ).crossCons(env.lookupVariable(MappingSymbols.AxisY).crossCons(Compound.nil))))), null, globals);
					}
					else
					{
						// The default binds nothing new: it adjoins PairFrame.nil's head, then
						// calls ArrowRes with Expression and the result of calling WithoutMapArrow
						// with no arguments.
						matchresult = PairFrame.nil;
						env = env.adjoin((Frame)(matchresult.getHead()));
						return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
					}
			}
			
			/// <summary>
			/// Matches an AmpEquals form. wfeFunctorCheckExpression yields the expression when its
			/// functor matches and null otherwise, and the arguments after the functor go to
			/// ProcessFlatBody.
			/// </summary>
			public Flowable ResolveFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!object.ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpEquals), null))
				{
					return ProcessFlatBody(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Needs at least one argument. The first must match (AmpDot X Y) through
			/// EvaluateFunctorHead, and each resulting frame continues through call label 1, which
			/// checks the remaining arguments.
			/// </summary>
			public Flowable ProcessFlatBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!object.ReferenceEquals(exp, Compound.nil))
				{
					return EvaluateFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Succeeds only if exactly one term is left, which becomes SymbolZ. Example:
			/// (AmpEquals (AmpDot a b) c) leaves (c), binding Z to c; a remainder of (c d) fails.
			/// </summary>
			public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
				{
					cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolZ, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Matches the term as (AmpDot X Y), then for each frame binds the whole term to Expr
			/// through call label 0.
			/// </summary>
			public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = null;
				result = ResolveFunctorExpression(exp, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
			}
			
			public Flowable AddSymbolBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expr, exp));
				return cframe;
			}
			
			/// <summary>
			/// Requires the AmpDot functor and passes its arguments on to BindTwoTerms.
			/// </summary>
			public Flowable ResolveFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!object.ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpDot), null))
				{
					return BindTwoTerms(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Binds the two operands, in order, to SymbolX and SymbolY; any other count fails. For
			/// (AmpDot a b), the tail (a b) has length 2, so X is a and Y is b.
			/// </summary>
			public Flowable BindTwoTerms(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (object.Equals(exp.Length(), 2))
				{
					cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Same AmpDot test as ResolveFunctorExpression, applied here to the whole Expression
			/// for the first alternative of ProcessRuleSetBody.
			/// </summary>
			public Flowable ResolveSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!object.ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpDot), null))
				{
					return BindTwoOperands(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same two-operand binding as BindTwoTerms.
			/// </summary>
			public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (object.Equals(exp.Length(), 2))
				{
					cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Continuation entry for flatmap. label selects the step to resume, state holds the
			/// values captured when the GenericInternalFunction was built, and arg is one solution
			/// from the stream. Labels 6 and 4 build closures 5 and 3 per frame, labels 5 and 3
			/// resume the segment loops, label 2 filters guard values, and labels 1 and 0 continue
			/// the AmpEquals match.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable result = null;
				
				switch (label)
				{
					case 6:
						// The environment built from this closure's env plus the frame's bindings
						// is stored in the static InternalFunction.addjoinresult before the new
						// closure is built over it.
						InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
						result = CreateForwardClosure(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
						
					case 5:
						result = EvaluateSegmentsLoop((Compound)state[0], (Compound)state[1], (Frame)(arg), (Environment)state[2], (Globals)state[3]);
						break;
						
					case 4:
						InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
						result = CreateReverseClosure(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
						
					case 3:
						result = EvaluateTail((Compound)state[0], (Compound)state[1], (Frame)(arg), (Environment)state[2], (Globals)state[3]);
						break;
						
					case 2:
						if (!object.ReferenceEquals(arg, Globals.FALSE))
						{
							result = (Flowable)state[0];
						}
						else
						{
							// A FALSE guard value drops this candidate from the stream.
							return KStream.theEmptyStream;
						}
						break;
						
					case 1:
						result = BindLastArgument((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
						
					case 0:
						result = AddSymbolBinding((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
						
				}
				
				return result;
			}
			
			/**
			* Identifies which closure it is.
			*/
			public int closureid = 0;
			
			/**
			* Constructor where the closure id and the defining Environment are passed.
			* 
			* @param cid Closure identifier
			* @param env the defining environment
			*/
			public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
			
			/**
			* Apply the closure to the given arguments.
			* 
			* @param args the arguments passed to the closure
			* @param exp The next expression to execute if success
			* @return the flowable values of the closure
			* @exception OutOfTheLanguageException fail in the program flow.
			*/
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable result = null;
				Flowable temparg = null;
				
				//
				// Apply the closure (depending on which one it is).
				//
				switch (closureid)
				{
					// Closures 5, 3 and 1 are the inner ones: each binds the single expression and
					// runs its body.
					case 5:
						temparg = BindSingleArgument(args, env, globals);
						if (!(object.ReferenceEquals(temparg, KStream.theEmptyStream)))
						{
							result = ExecuteBodyWithSearch(env.adjoin((Frame)(temparg.getHead())), globals);
						}
						break;
						
					case 3:
						temparg = BindRuleArgument(args, env, globals);
						if (!(object.ReferenceEquals(temparg, KStream.theEmptyStream)))
						{
							result = RunReverseBody(env.adjoin((Frame)(temparg.getHead())), globals);
						}
						break;
						
					case 1:
						temparg = BindSymbolArguments(args, env, globals);
						if (!(object.ReferenceEquals(temparg, KStream.theEmptyStream)))
						{
							result = ProcessRuleSet(env.adjoin((Frame)(temparg.getHead())), globals);
						}
						break;
						
					// Closures 4 and 2 are the outer ones: after binding, they return the next
					// closure rather than a value.
					case 4:
						temparg = BindPairArguments(args, env, globals);
						if (!(object.ReferenceEquals(temparg, KStream.theEmptyStream)))
						{
							// Unless exp is CallXOperator, only the first frame is used to build
							// closure 5. Under CallXOperator, each frame builds one through call
							// label 6, giving a stream of closures.
							if (!object.ReferenceEquals(exp, MappingSymbols.CallXOperator))
							{
								result = CreateForwardClosure(env.adjoin((Frame)(temparg.getHead())), globals);
							}
							else
							{
								result = temparg.flatmap(new GenericInternalFunction(this, 6, new Object[]{globals}));
							}
						}
						break;
						
					case 2:
						temparg = BindFirstArgument(args, env, globals);
						if (!(object.ReferenceEquals(temparg, KStream.theEmptyStream)))
						{
							if (!object.ReferenceEquals(exp, MappingSymbols.CallXOperator))
							{
								result = CreateReverseClosure(env.adjoin((Frame)(temparg.getHead())), globals);
							}
							else
							{
								result = temparg.flatmap(new GenericInternalFunction(this, 4, new Object[]{globals}));
							}
						}
						break;
						
					// Closure 0 binds NewFieldName and returns closure 1.
					case 0:
						temparg = BindTailArgument(args, env, globals);
						if (!(object.ReferenceEquals(temparg, KStream.theEmptyStream)))
						{
							result = CreateRootClosure(env.adjoin((Frame)(temparg.getHead())), globals);
						}
						break;
						
				}
				
				// When argument matching fails: under CallXOperator the result is the empty
				// stream. Otherwise exp is returned if it is a SymbolAtom, and anything else is
				// thrown as an OutOfTheLanguageException.
				if (object.ReferenceEquals(temparg, KStream.theEmptyStream))
				{
					if (object.ReferenceEquals(exp, MappingSymbols.CallXOperator))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (exp is SymbolAtom)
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
			/// The copy keeps closureid but is built over the given env. Bindings live only in an
			/// env, so the copy sees whatever that env holds.
			/// </summary>
			public override ClosureAtom getcopy(Environment env)
			{
				return new RuleClosure4(closureid, env, null);
			}
		}
}
