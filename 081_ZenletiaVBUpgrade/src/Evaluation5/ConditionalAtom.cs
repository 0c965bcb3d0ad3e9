/*
 * Builds the export list for a migrated control by binding list operands into frames and then
 * running ordered, type-specific rewrites over the ObjExports variable. The Bind*Operands methods
 * split a compound of exactly two, three or four elements into a fresh frame, and return the empty
 * stream for any other length to signal no match. ExpandTemplate resolves the complete type name,
 * seeds ObjExports from Properties, and applies each conditional edit in turn, so every step sees
 * the ObjExports left by the one before. The segment methods find a split inside a SegmentAtom at
 * the head of ObjExports, binding ControlProps1 and ControlProps2, and BuildExpansionResult
 * rebuilds the list around a size entry.
 */
namespace Zenletia.VBUpgrade.Evaluation5
{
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
	using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
	
	[Serializable]
	public partial class ConditionalAtom: ClosureAtom
	{
		/// <summary>
		/// Binds the first element to ObjectTypeCompleteName and the second to Name; for example (A
		/// B) yields a frame with both bindings, while (A) or (A B C) yields the empty stream.
		/// Unlike the triple and quad forms, the first slot here is the complete name, not
		/// ObjectType.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Environment env, Globals globals)
		{
			// Starting from PairFrame.nil gives each call its own frame; every addBinding result
			// replaces cframe, so the bindings collect in the frame that is returned.
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ObjectTypeCompleteName, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
			{
				// The length check runs before any cdr is cast to Compound, so a short list never
				// reaches those casts.
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Returns the empty compound whatever the environment holds.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Binds ObjectType, Name and Elements in that order from a list of exactly three; any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable BindTripleOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ObjectType, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Elements, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reads Elements, the third slot BindTripleOperands binds, once that frame has been
		/// adjoined to env.
		/// </summary>
		public Flowable LookupThirdOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.Elements);
		}

		/// <summary>
		/// Binds ObjectType, Name, Objects and Properties from a list of exactly four;
		/// ExpandTemplate later reads ObjectType, Objects and Properties from the environment.
		/// </summary>
		public Flowable BindQuadOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ObjectType, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Objects, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Properties, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First defines ObjectTypeCompleteName by calling GetCompleteName on SymbolTable with
		/// ObjectType. EvaluateBindingForms runs only when IsFeatureOn for SwFeatureMscomctllib is
		/// not FALSE. Then PerformFsborderstyleProcessing is defined, ExecuteAndStore runs, and
		/// ObjExports starts as Properties; each result is forced with forceAllSolutions before the
		/// next step.
		/// </summary>
		public Flowable ExpandTemplate(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.ObjectTypeCompleteName, MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : EvaluateBindingForms(env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.PerformFsborderstyleProcessing, new ConditionalAtom(1, env, globals))).forceAllSolutions();
			ExecuteAndStore(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Properties))).forceAllSolutions();

			// Tool strip separator step: the IsEqual result goes through internal function 31, and
			// only a non-FALSE head replaces ObjExports with Evaluate's result; otherwise
			// Globals.TRUE serves as the do-nothing value that gets forced.
			Flowable isSeparator = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Sexp)SExpressionAtoms.MsComctlToolStripSeparatorName).crossCons(Compound.nil)), null, globals);
			(isSeparator.flatmap(new GenericInternalFunction(this, 31, new Object[]{env, globals})).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.ObjExports, Evaluate(env, globals))).forceAllSolutions();

			// The status bar test is a short-circuit AND: if the type check through function 35 is
			// FALSE, the result is FALSE; otherwise it is the feature flag's result.
			Flowable isStatusBar = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Sexp)SExpressionAtoms.MsComctlStatusbarName).crossCons(Compound.nil)), null, globals);
			Flowable statusBarResult;
			if ((isStatusBar.flatmap(new GenericInternalFunction(this, 35, new Object[]{env, globals})).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE)
			{
				// Segment and the current ObjExports are read here, before any tips segment is
				// built.
				Flowable segment = env.lookupVariable(MigrationSymbols.Segment);
				Flowable exports = env.lookupVariable(MigrationSymbols.ObjExports);
				Flowable tipsSegment;
				// When IsSatisfiable holds, the tips segment is Segment applied to an empty list;
				// otherwise it wraps a VbPropKeyword entry built from (ShowTipsName TRUE).
				if (IsSatisfiable(env, globals).getHead() != Globals.FALSE)
					tipsSegment = env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, null, globals);
				else
				{
					Flowable innerSegment = env.lookupVariable(MigrationSymbols.Segment);
					Flowable vbProp = env.lookupVariable(MigrationSymbols.VbPropKeyword);
					// The (ShowTipsName TRUE) compound is built once, on first use, and reused
					// from the static cache slot afterwards.
					Compound showTips = SExpressionAtoms.CachedCompound10;
					if (showTips == null)
					{
						showTips = new Compound((Sexp)SExpressionAtoms.ShowTipsName, new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil));
						SExpressionAtoms.CachedCompound10 = showTips;
					}
					tipsSegment = innerSegment.apply(vbProp.apply(showTips, null, globals).crossCons(Compound.nil), null, globals);
				}
				// The new ObjExports is Segment applied to the old ObjExports elements followed by
				// the tips segment's elements.
				statusBarResult = env.setVariable(MigrationSymbols.ObjExports, segment.apply(exports.crossAppend(tipsSegment.crossAppend(Compound.nil)), null, globals));
			}
			else
				statusBarResult = Globals.TRUE;
			// Forced on both branches; on the else path it is only Globals.TRUE.
			statusBarResult.forceAllSolutions();

			// Tree view step: when the type matches through function 37 and the feature is on,
			// ObjExports is wrapped again by Segment over its own elements.
			Flowable isTreeView = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Sexp)SExpressionAtoms.MsComctlTreeViewName).crossCons(Compound.nil)), null, globals);
			((isTreeView.flatmap(new GenericInternalFunction(this, 37, new Object[]{env, globals})).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.ObjExports).crossAppend(Compound.nil), null, globals))).forceAllSolutions();

			// After RunNegatedQuery, the next statement runs RunQuery only for VbFormName types
			// where CheckForMenuItem on Objects is not FALSE.
			RunNegatedQuery(env, globals).forceAllSolutions();

			((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Sexp)SExpressionAtoms.VbFormName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.CheckForMenuItem).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? Globals.TRUE : RunQuery(env, globals)).forceAllSolutions();

			// The tab dialog step applies ProcessSegmentHead only when the check through function
			// 49 is not FALSE.
			Flowable isTabDialog = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Sexp)SExpressionAtoms.TabDlgSstabName).crossCons(Compound.nil)), null, globals);
			(isTabDialog.flatmap(new GenericInternalFunction(this, 49, new Object[]{env, globals})).getHead() == Globals.FALSE ? Globals.TRUE : ProcessSegmentHead(env, globals)).forceAllSolutions();
			// The result is whatever ObjExports holds after every step above.
			return env.lookupVariable(MigrationSymbols.ObjExports);
		}

		/// <summary>
		/// A symbolic condition throws. A FALSE condition goes on to test for
		/// M4TabStripComponentName through function 48. Any other constant is returned as is.
		/// </summary>
		public Flowable EvaluateIfFalse2(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				Flowable isTabStrip = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Sexp)SExpressionAtoms.M4TabStripComponentName).crossCons(Compound.nil)), null, globals);
				return isTabStrip.flatmap(new GenericInternalFunction(this, 48, new Object[]{env, globals}));
			}
			else
				return arg;
		}

		/// <summary>
		/// After the symbolic guard, both branches return the value they were given, so any
		/// constant comes back unchanged.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
				return arg;
		}

		/// <summary>
		/// Only the head of ObjExports is examined; if it is not a SegmentAtom, or no split
		/// matches, the result is the empty compound.
		/// </summary>
		public Flowable ProcessSegmentHead(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(MigrationSymbols.ObjExports).getHead();
			Flowable solution;
			Frame cframe = PairFrame.nil;
			if ((solution = ExpandSegmentAtom(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution's frame is adjoined; any later solutions in the stream
				// are not taken here.
				env = env.adjoin((Frame)(object)solution.getHead());
				return BuildExpansionResult(env, globals);
			}
			else
				return Compound.nil;
		}

		/// <summary>
		/// Sets both increase values to the same integer atom and replaces ObjExports with Segment
		/// applied to: the ControlProps1 elements, then one VbPropKeyword entry, then the
		/// ControlProps2 elements. That entry holds SizeName and a NewKeyword call on the size
		/// type, with width plus its increase and height plus its increase, followed by the Flag
		/// elements.
		/// </summary>
		public Flowable BuildExpansionResult(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.HeightIncreaseValue, SExpressionAtoms.IntegerAtom4)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.WidthIncreaseValue, SExpressionAtoms.IntegerAtom4)).forceAllSolutions();
			// These lookups are done up front so the nested construction below reads them in a
			// fixed order.
			Flowable segment = env.lookupVariable(MigrationSymbols.Segment);
			Flowable controlProps1 = env.lookupVariable(MigrationSymbols.ControlProps1);
			Flowable vbProp = env.lookupVariable(MigrationSymbols.VbPropKeyword);
			StringAtom sizeName = SExpressionAtoms.SizeName;
			Flowable newKeyword = env.lookupVariable(MigrationSymbols.NewKeyword);
			Flowable typeAmpersand = env.lookupVariable(MigrationSymbols.TypeAmpersand);
			// The size type compound is cached the same way as the tips compound: built once, then
			// reused.
			Compound sizeType = SExpressionAtoms.CachedCompound11;
			if (sizeType == null)
			{
				sizeType = new Compound((Sexp)SExpressionAtoms.SizeTypeName, (Compound)Compound.nil);
				SExpressionAtoms.CachedCompound11 = sizeType;
			}
			return env.setVariable(MigrationSymbols.ObjExports, segment.apply(controlProps1.crossAppend(vbProp.apply(((Sexp)sizeName).crossCons(newKeyword.apply(typeAmpersand.apply(sizeType, null, globals).crossCons(
				env.lookupVariable(MigrationSymbols.Plus).apply(env.lookupVariable(MigrationSymbols.ControlWidthValue).crossCons(env.lookupVariable(MigrationSymbols.WidthIncreaseValue).crossCons(Compound.nil)), null, globals).crossCons(
				env.lookupVariable(MigrationSymbols.Plus).apply(env.lookupVariable(MigrationSymbols.ControlHeightValue).crossCons(env.lookupVariable(MigrationSymbols.HeightIncreaseValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(
				env.lookupVariable(MigrationSymbols.Flag).crossAppend(Compound.nil))), null, globals).crossCons(
				env.lookupVariable(MigrationSymbols.ControlProps2).crossAppend(Compound.nil))), null, globals));
		}

		/// <summary>
		/// Searches for a split point. seg starts as the empty span from iseg to exp and is bound
		/// as ControlProps1. At each position that fails, exp moves one cell and seg's end moves
		/// with it, so the prefix grows. For example, if (a b c) fails at a but matches at b,
		/// ControlProps1 covers (a).
		/// </summary>
		public Flowable ExpandSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// cframef keeps the frame from before the ControlProps1 binding, so the promise for
			// later splits gets the unbound frame.
			Frame cframef = cframe;
			Flowable solution;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.ControlProps1, seg));
			while (exp != Compound.nil)
			{
				if ((solution = ExpandListFromHead(exp, cframe, env, globals))
				!= KStream.theEmptyStream)
				{
					Flowable solutions = solution;
					// The first split's solutions are interleaved with a promise holding the
					// current exp, so later splits can still be produced after these.
					return solutions.interleave(new GenericPromise(this, 47, new Object[]{exp, iseg, cframef, env, globals}));
				}
				else
				{
					exp = (Compound)exp.cdr;
					// seg is the same object already bound in cframe, so moving its end updates
					// ControlProps1 without rebinding it.
					seg.setEnd(exp);
				}
			}
			// This point is reached only when exp is empty, so the call returns the empty stream.
			return ExpandListFromHead(exp, cframe, env, globals);
		}
		
		public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentItems(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Evaluates the head form against cframe, then feeds each of its solutions, together with
		/// the rest of the list, to internal function 46; an empty list gives the empty stream.
		/// </summary>
		public Flowable ExpandListFromHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable headSolutions = EvaluateHeadForm(exp.car, cframe, env, globals);
				return headSolutions.flatmap(new GenericInternalFunction(this, 46, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only a SegmentAtom's value is expanded; any other head means no match.
		/// </summary>
		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return ExpandSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ExpandListWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// iseg and env are not used here: ControlProps2 is bound to a segment running from exp to
		/// the end of the list, and the extended frame is the single result.
		/// </summary>
		public Flowable AddSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(MigrationSymbols.ControlProps2, new SegmentAtom(exp, (Compound)Compound.nil)));
		}
	}
}
