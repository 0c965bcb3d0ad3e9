/*
 * Matches nested s-expressions against fixed shapes built from Epair and TypeDefinitionArrow
 * forms, binding their parts in a Frame. It also evaluates two predicates by looking functions up
 * in the Environment and applying them. Each matcher step returns KStream.theEmptyStream when the
 * shape does not fit; otherwise it extends cframe and hands the next sub-expression to the next
 * step. Matching chains start at EvaluateGoalExpression, EvaluateExpressionHead and
 * EvaluateSixthGoal. The first two end by returning the extended frame itself as the result, while
 * the third ends in ConjoinGoals, which walks a segment's goal list and combines result streams.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{

	public partial class ConjunctionClosure : ClosureAtom
	{
		

		/// <summary>
		/// Sets UserTypeMember to TRUE first and forces that call with forceAllSolutions before the
		/// comparison runs. It then picks one of two applications depending on whether ModName
		/// equals Project.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolCatalog.UserTypeMember, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			// if1 inverts the IsEqual result: any head other than FALSE gives FALSE, and a FALSE
			// head gives TRUE. Heads are compared by reference with the Globals constants, so only
			// the FALSE instance counts as false.
			Flowable if1 = ((object) env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.ModName).crossCons(env.lookupVariable(SymbolCatalog.Project).crossCons((Flowable) Compound.nil)), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// Because if1 is inverted, the FALSE branch here is the equal case. If ModName equals
			// Project, if1 is FALSE and VariantKeyword is applied to nil. If they differ, the
			// result is Eval applied to BuildUtFrame(PairX, UtFields) and TyperEnv.
			return (object) if1.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.VariantKeyword).apply((Compound) Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.BuildUtFrame).apply(env.lookupVariable(SymbolCatalog.PairX).crossCons(env.lookupVariable(SymbolCatalog.UtFields).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable) Compound.nil)), null, globals);
		}

		/// <summary>
		/// First chain: accepts (Epair a (Epair b (TypeDefinitionArrow ...))), binding a to
		/// ModName, b to Mapeo and the arrow form's argument list to UtFields. A functor mismatch
		/// makes wfeFunctorCheckExpression yield null, which maps to the empty stream.
		/// </summary>
		public Flowable EvaluateGoalExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				// cdr drops the functor, so BindFirstArgument sees only the argument list.
				return this.BindFirstArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// cframe is reassigned to the frame returned by addBinding, so the step called
				// below sees this binding.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ModName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the first argument is bound, exactly one element must remain. The test fails
			// both for an empty rest and for a rest of two or more, so (Epair a) and (Epair a b c)
			// give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateNextGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateNextGoal(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return this.BindSecondArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape as BindFirstArgument, except that the first argument is bound to Mapeo and
		/// the single remaining element must be a TypeDefinitionArrow form.
		/// </summary>
		public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Mapeo, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateThirdGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateThirdGoal(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeDefinitionArrow)) != null)
			{
				return this.EvaluateArgumentList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentArgument(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds UtFields to a SegmentAtom wrapping the arrow's whole argument list, so any
			// number of fields, including none, is accepted. The extended frame is returned as the
			// result.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.UtFields, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Works as a short-circuit and. It returns FALSE when IsEnum(TypeSym) is FALSE, without
		/// calling the second test. Otherwise it returns the IsEqual result for
		/// GetLeftSide(ModNameDef) against ModName as-is, not normalized to TRUE.
		/// </summary>
		public Flowable EvaluateNegatedCheck(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((object) env.lookupVariable(SymbolCatalog.IsEnum).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons((Flowable) Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.ModNameDef).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ModName).crossCons((Flowable) Compound.nil)), null, globals);
		
		}

		/// <summary>
		/// Second chain: accepts (Epair i (Epair m S)), where S is a SegmentAtom holding exactly
		/// one (Epair d t). It binds ModNameInt to i, Mapeo to m, ModNameDef to d and TypeSym to t,
		/// then returns the frame.
		/// </summary>
		public Flowable EvaluateExpressionHead(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateFunctorExpression(exp, cframe, env, globals);
		}

		public Flowable EvaluateFunctorExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return this.BindThirdArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindThirdArgument(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ModNameInt, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// As in BindFirstArgument, exactly one element must follow the bound argument.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.EvaluateFourthGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFourthGoal(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return this.BindFourthArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindFourthArgument(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Mapeo, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.EvaluateSegmentGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegmentGoal(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a SegmentAtom passes here; any other expression, including a plain Compound,
			// gives the empty stream.
			if (exp is SegmentAtom)
			{
				return this.EvaluateSingleGoal(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSingleGoal(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A segment list (x) passes, with x going on to EvaluateFifthGoal, while () or (x y)
			// gives the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.EvaluateFifthGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFifthGoal(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return this.BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Length check demands exactly two arguments, so both cars read below exist;
			// (Epair d) or (Epair d t u) fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ModNameDef, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSym, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Third chain: has the same outer shape as the second, binding ModNameInt and then Mapeo.
		/// Here the segment's list is not limited to one element and is handed whole to
		/// ConjoinGoals.
		/// </summary>
		public Flowable EvaluateSixthGoal(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return this.BindThirdFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindThirdFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ModNameInt, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.EvaluateSeventhGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSeventhGoal(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return this.BindFourthFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindFourthFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Mapeo, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.EvaluateEighthGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateEighthGoal(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.EvaluateSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ConjoinGoals(exp, exp, env, cframe, globals);
		}

		/// <summary>
		/// Walks the goal list from the front and evaluates the sequence starting at each position.
		/// The first position giving a non-empty stream returns that stream interleaved with a
		/// GenericPromise tagged 18, which carries exp, iseg and the starting cframe. For example,
		/// with (g1 g2 g3), if the sequence from g1 is empty, the loop moves on and tries the
		/// sequence from g2, and so on.
		/// </summary>
		public Flowable ConjoinGoals(Compound exp, Compound iseg, Environment env, Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable fvr;
			Flowable current = cframe;
			while (exp != Compound.nil)
			{
				if ((fvr = this.EvaluateGoalSequence(exp, (Frame) current, env, globals)) != KStream.theEmptyStream)
				{
					return fvr.interleave(new GenericPromise(this, 18, new object[]{exp, iseg, cframe, env, globals}));
				}
				// PassFrameThrough returns cframe unchanged, so the frame carried forward is the
				// same one. An empty result here would end the walk with the empty stream.
				if ((current = this.PassFrameThrough(exp.car, (Frame) current, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single-solution stream is unwrapped to its frame so the loop can go on
					// directly. Any other stream is continued through flatmap with a
					// GenericInternalFunction tagged 19, which carries the remaining list and
					// iseg.
					if (current.isSingletonStream())
					{
						current = (Frame) current.getHead();
					}
					else
					{
						return current.flatmap(new GenericInternalFunction(this, 19, new object[]{exp, iseg, globals}));
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			// Reached only after the loop has consumed every element, so exp is nil here and
			// EvaluateGoalSequence returns the empty stream. An empty input list takes this path
			// at once.
			return this.EvaluateGoalSequence(exp, (Frame) current, env, globals);
		}

		public Flowable PassFrameThrough(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Applies z12459 to the head goal with cframe, then flatmaps each resulting solution
		/// through a GenericInternalFunction tagged 16 that carries the remaining goals, env and
		/// globals. An empty list gives the empty stream.
		/// </summary>
		public Flowable EvaluateGoalSequence(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable fvr = this.z12459(exp.car, cframe, env, globals);
				return fvr.flatmap(new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateCompoundGoals(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Delegates to m2464, passing exp in both leading argument positions.
			return this.m2464(exp, exp, cframe, env, globals);
		}

	}
}
