/*
 * Builds statements for a control inside a rule-evaluation runtime, where every value is an
 * s-expression and variables live in an Environment. EvaluateDefinitions sets a flag, saves
 * AvoidCutNamespaces and raises it for the duration, then prepends either EvaluateInnerBlock's
 * segment or an empty segment to PropertiesSettingsStatements before restoring the saved value.
 * ExtendEnvironmentWithFrame, BindPatternFrame and MakeBindingFrame form a small matcher that
 * takes the lone operand out of an Id form. EvaluateDefinition stores ResolveDefinitionFrame's
 * match in Result before it may call AdvanceFile, and RunExecutingPhase finishes the file and
 * builds call renames.
 */
#pragma warning disable 1591
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
	using System.Runtime.CompilerServices;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.kni;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class RuleQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable EvaluateIf(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic condition has no constant value to test, so it is rejected with an
			// exception rather than being evaluated later.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if (arg == Globals.FALSE)
			{
				// Only the FALSE constant reaches this branch: IsFromActivex is applied to the
				// one-element list (ObjectType), and flatmap passes each solution to an internal
				// function that captures this instance, env and globals. Any other constant is
				// returned unchanged.
				return env.lookupVariable(SymbolRegistry.IsFromActivexSymbol).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 35, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Runs the same checks as EvaluateIf, but a FALSE condition just yields FALSE, so any
		/// constant argument comes back unchanged.
		/// </summary>
		public Flowable EvaluateConstantConditional(Sexp arg, Environment env, Globals globals)
		{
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
		public Flowable EvaluateDefinitions(Environment env, Globals globals)
		{
			// Each statement is forced with forceAllSolutions so that its change to env is in
			// place before the next line reads those variables.
			env.setVariable(SymbolRegistry.IsActivexFlagSymbol, Globals.TRUE).forceAllSolutions();
			env.lookupVariable(SymbolRegistry.AddCurrentFormActivexNotAddCtrlArraySymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.TmpAvoidCutNamespacesSymbol, env.lookupVariable(SymbolRegistry.AvoidCutNamespacesSymbol))).forceAllSolutions();
			// The line above copied the old AvoidCutNamespaces into TmpAvoidCutNamespaces; that
			// copy must happen before this overwrite, because the final line restores the flag
			// from it.
			env.setVariable(SymbolRegistry.AvoidCutNamespacesSymbol, Globals.TRUE).forceAllSolutions();
			// The new block goes before the existing statements. It is EvaluateInnerBlock's
			// segment only when CurrentFormHasResources is not FALSE, IsActivexControlArray(Name)
			// is FALSE and IsNotSupportedType of the complete name of ObjectType is FALSE. For
			// example, a form with resources holding a supported, non-array control gets the inner
			// block, while an array control gets an empty Segment().
			env.setVariable(SymbolRegistry.PropertiesSettingsStatementsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((env.lookupVariable(SymbolRegistry.CurrentFormHasResourcesSymbol).getHead() != Globals.FALSE ? ((env.lookupVariable(SymbolRegistry.IsActivexControlArraySymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE ? (env.lookupVariable(SymbolRegistry.IsNotSupportedTypeSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE) : Globals.FALSE) : Globals.FALSE).getHead() == Globals.FALSE ? env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals) : this.EvaluateInnerBlock(env, globals)).crossAppend(env.lookupVariable(SymbolRegistry.PropertiesSettingsStatementsSymbol).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
			// Puts back the value saved in TmpAvoidCutNamespaces; the result of that setVariable
			// is what the method returns.
			return env.setVariable(SymbolRegistry.AvoidCutNamespacesSymbol, env.lookupVariable(SymbolRegistry.TmpAvoidCutNamespacesSymbol));
		}
		public Flowable EvaluateInnerBlock(Environment env, Globals globals)
		{
			// The double negation below reduces to this: when SaveOcxStateData returns true the
			// expression is TRUE and nothing is logged, and when it returns false an error-level
			// message is logged, built from a cached text and CurrentModuleName. The file path
			// passed to it comes from gethash of CurrentFileName in FilepathTable.
			env.lookupVariable(SymbolRegistry.StoreOcxStatePropsSymbol).apply(env.lookupVariable(SymbolRegistry.ElementsSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
			((((Sexp)(Utils.SaveOcxStateData(ImportUtils.unWrapAsString(env.lookupVariable(SymbolRegistry.NameSymbol)),ImportUtils.unWrapAsString(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSafeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(Compound.nil), null, globals)),ImportUtils.unWrapAsString(env.lookupVariable(SymbolRegistry.SourceProjectDirectorySymbol)),ImportUtils.unWrapAsString(env.lookupVariable(SymbolRegistry.GethashSymbol).apply(env.lookupVariable(SymbolRegistry.CurrentFileNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.FilepathTableSymbol).crossCons(Compound.nil)), null, globals))) ? Globals.TRUE : Globals.FALSE)).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolRegistry.LogMessageSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(CachedCompounds.SeventhSymbolValue.crossCons(env.lookupVariable(SymbolRegistry.CurrentModuleNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbLogLevelErrorSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Builds a single assignment inside a segment: the left side is Dot(Dot(This(),
			// ResArrow(IdAmp(Name))), Id of the first cached symbol), and the right side is a
			// Funcall of the second Id with two arguments, a nested Funcall on Dot(third Id,
			// fourth Id) of StringAppend(ExtendEnvironmentWithFrame, eighth value), and the fifth
			// Id. Each cached one-element compound is built once on first use and then reused.
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.AssignSymbol).apply(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.ThisKeywordSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(CachedCompounds.CachedFirstCompound != null ? CachedCompounds.CachedFirstCompound : ( CachedCompounds.CachedFirstCompound = new Compound(CachedCompounds.FirstSymbolValue, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(CachedCompounds.CachedSecondCompound != null ? CachedCompounds.CachedSecondCompound : ( CachedCompounds.CachedSecondCompound = new Compound(CachedCompounds.SecondSymbolValue, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(CachedCompounds.CachedThirdCompound != null ? CachedCompounds.CachedThirdCompound : ( CachedCompounds.CachedThirdCompound = new Compound(CachedCompounds.ThirdSymbolValue, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(CachedCompounds.CachedFourthCompound != null ? CachedCompounds.CachedFourthCompound : ( CachedCompounds.CachedFourthCompound = new Compound(CachedCompounds.FourthSymbolValue, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(ExtendEnvironmentWithFrame(env, globals).crossCons(CachedCompounds.EighthSymbolValue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(CachedCompounds.CachedFifthCompound != null ? CachedCompounds.CachedFifthCompound : ( CachedCompounds.CachedFifthCompound = new Compound(CachedCompounds.FifthSymbolValue, Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable ExtendEnvironmentWithFrame(Environment env, Globals globals)
		{
			// The head of ResArrow(IdAmp(Name)) is the form tested for an Id pattern below.
			Sexp exp = env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable k = null;
			Frame cframe = PairFrame.nil;
			// A non-empty stream means the pattern matched, so RenName is bound to the Id operand
			// in the adjoined frame. For example, (Id foo) yields foo.
			if ((k = this.BindPatternFrame(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)k.getHead());
				return env.lookupVariable(SymbolRegistry.RenNameSymbol);
			}
			else
			{
				// When there is no match an empty frame is adjoined and the plain Name is
				// returned, so a form such as (Id a b) falls back to Name.
				k = PairFrame.nil;
				env = env.adjoin((Frame)k.getHead());
				return env.lookupVariable(SymbolRegistry.NameSymbol);
			}
		}
		public Flowable BindPatternFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null unless exp is headed by IdKeyword; only its operand
			// list is passed on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdKeywordSymbol)) != null)
			{
				return this.MakeBindingFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MakeBindingFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds only when the operand list has exactly one element; an empty list or two or
			// more operands give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.RenNameSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RunExecutingPhase(Environment env, Globals globals)
		{
			// FinishFile is run on the AdvanceControl value and forced before the renames are
			// built.
			MUtils.the_sexecuting(SymbolRegistry.FinishFileSymbol, env.lookupVariable(SymbolRegistry.AdvanceControlSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.BuildCallRenamesSymbol).apply(CachedCompounds.SixthSymbolValue.crossCons(env.lookupVariable(SymbolRegistry.DeclarationsSymbol).crossCons(Compound.nil)), null, globals);
		}
		public Flowable CreateSingleBindingFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The same one-operand rule as MakeBindingFrame, but it starts from an empty frame and
			// binds Stat instead of RenName.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.StatSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateTopLevel(Environment env, Globals globals)
		{
			// Delegates directly, with no extra work at the top level.
			return this.EvaluateDefinition(env, globals);
		}
		public Flowable EvaluateDefinition(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.ResultSymbol, this.ResolveDefinitionFrame(env, globals))).forceAllSolutions();
			(env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(SymbolRegistry.TypeAmpSymbol).apply(CachedCompounds.CachedSixthCompound != null ? CachedCompounds.CachedSixthCompound : ( CachedCompounds.CachedSixthCompound = new Compound(CachedCompounds.SixthSymbolValue, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(SymbolRegistry.AdvanceFileSymbol, env.lookupVariable(SymbolRegistry.AdvanceControlSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
			// Result was defined before AdvanceFile could run, so the value returned is the match
			// made against the statements as they stood before the file was advanced. AdvanceFile
			// runs only when Type& of the sixth cached symbol is equal to ObjectType.
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}
		public Flowable ResolveDefinitionFrame(Environment env, Globals globals)
		{
			// Seq(Stat) under ResArrow gives the head form that is matched against, first by
			// Evaluate and then by the fallback.
			Sexp exp = env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.SeqSymbol).apply(env.lookupVariable(SymbolRegistry.StatSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable k = null;
			Frame cframe = PairFrame.nil;
			if ((k = this.Evaluate(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// On a successful match, the Rest binding from the returned frame is the result.
				env = env.adjoin((Frame)k.getHead());
				return env.lookupVariable(SymbolRegistry.RestSymbol);
			}
			else if ((k = this.CreateFallbackFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// CreateFallbackFrame binds the whole expression to Else, so this branch returns
				// exp itself.
				env = env.adjoin((Frame)k.getHead());
				return env.lookupVariable(SymbolRegistry.ElseSymbol);
			}
			else
			{
				throw new OutOfTheLanguageException(CachedCompounds.OutOfLanguageValue);
			}
		}
		public Flowable CreateFallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Adds the binding to the frame it was given and returns that frame; it does no
			// matching of its own.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ElseSymbol, expr));
			return cframe;
		}
	}
}
#pragma warning restore 1591
