/*
 * Builds the migrated description of one object, the one bound to Name in the environment, and
 * binds it to Result. Solve runs a fixed sequence of statements over shared environment variables.
 * It pushes a pair of Name and Properties onto WfcControlPropertiesStack, reshapes Objects and
 * Properties, builds the property-setting statements, works out NewName and MigratedType, and
 * rewrites Declarations. It then calls WfcObjectKeyword with these pieces. Order matters: the
 * stack is saved in TempWfcControlPropertiesStack and restored last, CurrentClassDefinition is
 * swapped out and back, InitializeCodeGeneration and the design-time flag are raised and lowered
 * in pairs, and ResetMappingFlags and ResetLocalScope run both early and late. Helper methods of
 * the same partial class and internal functions chosen by number through GenericInternalFunction
 * supply many of the conditions.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
	public partial class ClosureAtomOfId:
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Returns whatever is bound to Result after all steps; every other effect is a change to
		/// env or to state reached through it. A test counts as true when the head of its Flowable
		/// is not the Globals.FALSE object itself, compared by reference. Each statement's result
		/// is forced with forceAllSolutions before the next statement runs. The recurring shape
		/// "head is FALSE ? Globals.FALSE : next" is a short-circuit and. The shape "head is FALSE
		/// ? Globals.TRUE : step" runs step only when the test holds. An if that yields FALSE on a
		/// match and TRUE otherwise is a negation.
		/// </summary>
		public Flowable Solve (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable theResult;
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.TempWfcControlPropertiesStack, env.lookupVariable(MigrationSymbols.WfcControlPropertiesStack))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.FontValues, ComputeFontValues(env, globals))).forceAllSolutions();
			// Holds the outcome of the font step. The step is entered only when IsNull says
			// FontValues, computed just above by ComputeFontValues, is empty.
			// EvaluateFontCondition is then asked as a second test and is not called at all
			// otherwise. When the step is skipped the result is Globals.TRUE and Properties is
			// unchanged.
			Flowable tmp3261;
			if ((object) (((object) (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.FontValues).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).getHead()) == (object)(Globals.FALSE) ? Globals.FALSE : EvaluateFontCondition(env, globals)).getHead()) != (object)(Globals.FALSE)) {
				// Three ways to extend Properties, tried in order. A form gets DefaultFontProp
				// appended. A user control, as judged by IsAUsercontrol on IdAmpersand of Name,
				// gets it only when IsNull says Parent is empty, and otherwise keeps Properties as
				// is. Any other object gets a VbPropKeyword entry for FontName whose value is
				// GetDesignPropertyValue of CurrentModuleName and FontName; that last branch is
				// guarded only by Globals.TRUE. Each branch rebuilds Properties with Segment over
				// the old elements plus one new element at the end.
				if ((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) != (object)(Globals.FALSE)) tmp3261 = env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Properties).crossAppend(env.lookupVariable(MigrationSymbols.DefaultFontProp).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals));
				else if ((object)(env.lookupVariable(MigrationSymbols.IsAUsercontrol).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				, null, globals).getHead()) != (object)(Globals.FALSE)) tmp3261 = ((object) (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.Parent).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				, null, globals).getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Properties).crossAppend(env.lookupVariable(MigrationSymbols.DefaultFontProp).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals)));
				else tmp3261 = ((object) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Globals.TRUE).getHead()) == (object)(Globals.FALSE) ? Globals.FALSE : env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Properties).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(((Sexp) SExpressionAtoms.FontName).crossCons(env.lookupVariable(MigrationSymbols.GetDesignPropertyValue).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp) SExpressionAtoms.FontName).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals)));
			} else tmp3261 = Globals.TRUE;
			// Forcing here makes the Properties change take effect before the pair below is built
			// from it.
			tmp3261.forceAllSolutions();
			// Pushes an Epair of Name and the current Properties onto the front of
			// WfcControlPropertiesStack. The new Segment holds the pair followed by the old
			// stack's elements, spliced in by crossAppend. For example, a stack [p1, p2] becomes
			// [Epair(Name, Properties), p1, p2]. The pair is made before Properties is reassigned
			// by the steps below. The stack as it was on entry sits in
			// TempWfcControlPropertiesStack and is put back at the end of Solve.
			env.setVariable(MigrationSymbols.WfcControlPropertiesStack, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals).crossCons(env.lookupVariable(MigrationSymbols.WfcControlPropertiesStack).crossAppend( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), null, globals)).forceAllSolutions();
			// True when IsNotSupportedType accepts ObjectTypeCompleteName and that name is not
			// MsComDlgCommonDialogName. In that case Properties is replaced by an empty Segment,
			// so such types carry no properties into the collectors below.
			Flowable tmp3319;
			if ((object)(env.lookupVariable(MigrationSymbols.IsNotSupportedType).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).getHead()) != (object)(Globals.FALSE)) {
				// Inverted test: a match with MsComDlgCommonDialogName yields FALSE, which keeps
				// Properties as it is.
				if ((object)(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Sexp) SExpressionAtoms.MsComDlgCommonDialogName).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals).getHead()) != (object)(Globals.FALSE)) tmp3319 = Globals.FALSE; else tmp3319 = Globals.TRUE;
			} else tmp3319 = Globals.FALSE;
			((object)(tmp3319.getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.Segment).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.ResOp, env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.Op).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals))).forceAllSolutions();
			// Objects is rebuilt first, and the Properties step below reads that new Objects, so
			// these two calls must stay in this order. Both take ObjectType, Name, Objects and
			// Properties, in that order.
			env.setVariable(MigrationSymbols.Objects, env.lookupVariable(MigrationSymbols.CollectInformationForSpecialControlsGenerateObjects).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Objects).crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			, null, globals)).forceAllSolutions();
			// Properties now comes from the special-controls collector, fed the Objects produced
			// just above.
			env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.CollectInformationForSpecialControlsGenerateProperties).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Objects).crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			, null, globals)).forceAllSolutions();
			// CheckIsContainerControl is called only for its effect; its result is forced and
			// dropped. The two lengths defined after it measure Declarations and the updated
			// Objects at this point. That is before Objects is remapped and Declarations is
			// rebuilt further down. Their sum is used only for forms, as the argument to InitFile.
			env.lookupVariable(MigrationSymbols.CheckIsContainerControl).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Objects).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			, null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.DeclLength, env.lookupVariable(MigrationSymbols.SegmentLength).apply(env.lookupVariable(MigrationSymbols.Declarations).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.ObjLength, env.lookupVariable(MigrationSymbols.SegmentLength).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals))).forceAllSolutions();
			// ResetMappingFlags is called here, before the mapping work, and again just before
			// Solve returns. DataBindings then starts as an empty Segment. For forms only, it is
			// replaced by GetDatabindingsInfo over Objects, and it is read unchanged when Result
			// is built.
			env.lookupVariable(MigrationSymbols.ResetMappingFlags).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.DataBindings, env.lookupVariable(MigrationSymbols.Segment).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals))).forceAllSolutions();
			((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.DataBindings, env.lookupVariable(MigrationSymbols.GetDatabindingsInfo).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals))).forceAllSolutions();
			// Sets the design-time flag to 1 for the steps up to the matching call with 0 further
			// down. The one-element argument list is built on first use and stored in
			// SExpressionAtoms.CachedCompound45, so later runs pass that same Compound.
			Flowable tmp3350 = env.lookupVariable(MigrationSymbols.RsSetDesigntimeModeFlag); Compound tmp3351 = SExpressionAtoms.CachedCompound45; if (tmp3351 == null) tmp3351 = SExpressionAtoms.CachedCompound45 = new Compound(SExpressionAtoms.IntegerAtom1, (Compound) Compound.nil); tmp3350.apply(tmp3351, null, globals).forceAllSolutions();
			// Properties is handed to ProcessObjectAccordingType with Name, ObjectType,
			// Properties, Objects and Op; this argument order differs from the collectors above.
			// NameForProps, defined right after, is MeAmpersand() only when Name equals
			// CurrentModuleName and the object is a form. In every other case it is IdAmpersand of
			// Name.
			env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.ProcessObjectAccordingType).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(env.lookupVariable(MigrationSymbols.Objects).crossCons(env.lookupVariable(MigrationSymbols.Op).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
			, null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.NameForProps, (object) (((object) (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals).getHead()) == (object)(Globals.FALSE) ? Globals.FALSE : env.lookupVariable(MigrationSymbols.IsTypeAForm)).getHead()) == (object)(Globals.FALSE) ? env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals) : env.lookupVariable(MigrationSymbols.MeAmpersand).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals))).forceAllSolutions();
			// CurrentSubName holds the GetStringRes text for IdsLayout while the layout statements
			// are built. It is later set to DefaultSubName, not back to the value it had before
			// this call.
			env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsLayout).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals)).forceAllSolutions();
			// Reports progress with RsUpdateStatus, passing the message id IdsUpgradingMsg and a
			// text joined by StringAppend from CurrentModuleName, DotText and Name, in that order.
			// The same three-part text is used again as the renaming key when the object is not
			// treated as a form.
			env.lookupVariable(MigrationSymbols.RsUpdateStatus).apply(env.lookupVariable(MigrationSymbols.IdsUpgradingMsg).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp) SExpressionAtoms.DotText).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), null, globals).forceAllSolutions();
			// ResetLocalScope is looked up on the SymbolTable value and called with no arguments,
			// so the GetType lookup below runs after that reset; it is called once more near the
			// end. ObjectTypeCorrectionFlag is then defined as FALSE. TypeInSymbolTable becomes
			// the SymbolTable type of IdAmpersand of Name.
			Flowable tmp3375 = MUtils.the_sexecuting(MigrationSymbols.ResetLocalScope, env.lookupVariable(MigrationSymbols.SymbolTable)).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals);
			tmp3375.forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.ObjectTypeCorrectionFlag, Globals.FALSE)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.TypeInSymbolTable, MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals))).forceAllSolutions();
			// True when the symbol table records the name as VariantKeyword() and ObjectType is
			// not that same value; only then is CorrectObjectType run. If the recorded type is
			// something else, or already equals ObjectType, nothing happens.
			Flowable tmp3409;
			if ((object)(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.TypeInSymbolTable).crossCons(env.lookupVariable(MigrationSymbols.VariantKeyword).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), null, globals).getHead()) != (object)(Globals.FALSE)) {
				if ((object)(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.TypeInSymbolTable).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals).getHead()) != (object)(Globals.FALSE)) tmp3409 = Globals.FALSE; else tmp3409 = Globals.TRUE;
			} else tmp3409 = Globals.FALSE;
			((object)(tmp3409.getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : CorrectObjectType(env, globals)).forceAllSolutions();
			// InitializeCodeGeneration stays TRUE only while the property-setting statements and
			// their extras are built, and is set to FALSE right after.
			// PropertiesSettingsStatements comes from BuildFormPropertiesSettings for forms and
			// from BuildControlPropertiesSettings otherwise.
			env.setVariable(MigrationSymbols.InitializeCodeGeneration, Globals.TRUE).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.PropertiesSettingsStatements, (object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) == (object)(Globals.FALSE) ? BuildControlPropertiesSettings(env, globals) : BuildFormPropertiesSettings(env, globals))).forceAllSolutions();
			// Puts the GetDesignInstanceMapping result for ObjectTypeCompleteName and IdAmpersand
			// of Name in front of the statements. Both parts are spliced with crossAppend into one
			// Segment, so mapping [m1] with statements [s1, s2] gives [m1, s1, s2].
			env.setVariable(MigrationSymbols.PropertiesSettingsStatements, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.GetDesignInstanceMapping).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), null, globals).crossAppend(env.lookupVariable(MigrationSymbols.PropertiesSettingsStatements).crossAppend( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), null, globals)).forceAllSolutions();
			// Gate for appending extra properties, built as a chain of tests, each evaluated only
			// when all earlier ones passed. The type must be supported, and EvaluateMemberTest
			// must fail. The negated IsActivexQuestion result for Name, passed through internal
			// function 45, must not have a FALSE head. Then the negated EvaluateExclusionTest goes
			// through internal function 36. Any failed link leaves tmp3427 as Globals.FALSE and
			// the statements untouched.
			Flowable tmp3424;
			if ((object)(env.lookupVariable(MigrationSymbols.IsNotSupportedType).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).getHead()) != (object)(Globals.FALSE)) tmp3424 = Globals.FALSE; else tmp3424 = Globals.TRUE;
			Flowable tmp3427;
			if ((object)(tmp3424.getHead()) != (object)(Globals.FALSE)) {
				Flowable tmp3430;
				// Negates EvaluateMemberTest, so a true member test stops the chain here.
				if ((object)(EvaluateMemberTest(env, globals).getHead()) != (object)(Globals.FALSE)) tmp3430 = Globals.FALSE; else tmp3430 = Globals.TRUE;
				if ((object)(tmp3430.getHead()) != (object)(Globals.FALSE)) {
					Flowable tmp3439;
					if ((object)(env.lookupVariable(MigrationSymbols.IsActivexQuestion).apply(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					, null, globals).getHead()) != (object)(Globals.FALSE)) tmp3439 = Globals.FALSE; else tmp3439 = Globals.TRUE;
					ClosureAtomOfId thiz3440 = this; 
					// flatmap hands the negated IsActivexQuestion result to internal function 45
					// of this closure, with env and globals captured in the argument array; only
					// the head of what comes back is tested.
					Flowable tmp3441 = tmp3439.flatmap(new GenericInternalFunction(thiz3440, 45, new Object[]{env, globals}));
					if ((object)(tmp3441.getHead()) != (object)(Globals.FALSE)) {
						Flowable tmp3447;
						if ((object)(EvaluateExclusionTest(env, globals).getHead()) != (object)(Globals.FALSE)) tmp3447 = Globals.FALSE; else tmp3447 = Globals.TRUE;
						ClosureAtomOfId thiz3448 = this; 
						// Last link: the Flowable returned through internal function 36 itself
						// becomes tmp3427, instead of a plain TRUE or FALSE.
						tmp3427 = tmp3447.flatmap(new GenericInternalFunction(thiz3448, 36, new Object[]{env, globals}));
					} else tmp3427 = Globals.FALSE;
				} else tmp3427 = Globals.FALSE;
			} else tmp3427 = Globals.FALSE;
			
			// When the gate holds, extra properties are appended to PropertiesSettingsStatements.
			// The variable, Segment and the current statements are read into locals before any
			// builder runs, so the append uses the statements as they stood at that moment.
			Flowable tmp3449;
			if ((object)(tmp3427.getHead()) != (object)(Globals.FALSE)) {
				Zenletia.Kablok.Runtime.evaluator.environments.Environment thiz3450 = env; 
				SymbolAtom thiz3451 = MigrationSymbols.PropertiesSettingsStatements; 
				Flowable tmp3453 = env.lookupVariable(MigrationSymbols.Segment); Flowable tmp3455 = env.lookupVariable(MigrationSymbols.PropertiesSettingsStatements); 
				Flowable thiz3458 = env.lookupVariable(MigrationSymbols.IsTypeAForm); 
				ClosureAtomOfId thiz3459 = this; 
				// Form test: IsTypeAForm passed through internal function 34; a non-FALSE head
				// selects BuildFormExtraProperties.
				Flowable tmp3460 = thiz3458.flatmap(new GenericInternalFunction(thiz3459, 34, new Object[]{env, globals}));
				Flowable tmp3463;
				// Choice of extras, first match wins. Forms get form extras. Objects passing
				// EvaluateSpecialControlTest get nothing. The list-bar kind and the two
				// data-widget kinds get nothing when their IsFeatureOn switch in
				// SwitchableFeatureManager is on. All others get BuildExtraProperties, guarded
				// only by Globals.TRUE. Each feature switch is asked only after its control test
				// holds. Compound.nil as the extras means the append adds no elements.
				if ((object)(tmp3460.getHead()) != (object)(Globals.FALSE)) tmp3463 = BuildFormExtraProperties(env, globals);
				else if ((object)(EvaluateSpecialControlTest(env, globals).getHead()) != (object)(Globals.FALSE)) tmp3463 = (Compound.nil);
				else if ((object)(((object)(IsSsListBarControl(env, globals).getHead()) == (object)(Globals.FALSE) ? Globals.FALSE : MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureSslistbar).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				, null, globals)).getHead()) != (object)(Globals.FALSE)) tmp3463 = (Compound.nil);
				else if ((object)(((object)(IsSsDataWidgetsBControl(env, globals).getHead()) == (object)(Globals.FALSE) ? Globals.FALSE : MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureSsdatawidgetsB).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				, null, globals)).getHead()) != (object)(Globals.FALSE)) tmp3463 = (Compound.nil);
				else if ((object)(((object)(IsSsDataWidgetsBToC1Control(env, globals).getHead()) == (object)(Globals.FALSE) ? Globals.FALSE : MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureSsdatawidgetsBToC1).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				, null, globals)).getHead()) != (object)(Globals.FALSE)) tmp3463 = (Compound.nil);
				else tmp3463 = ((object)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Globals.TRUE).getHead()) == (object)(Globals.FALSE) ? Globals.FALSE : BuildExtraProperties(env, globals));
				// Rebuilds the statements as one Segment: the earlier statements followed by the
				// spliced extras, so [s1] and [e1, e2] give [s1, e1, e2].
				tmp3449 = thiz3450.setVariable(thiz3451, tmp3453.apply(tmp3455.crossAppend(tmp3463.crossAppend( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals));
			} else tmp3449 = Globals.TRUE;
			// When the gate failed, tmp3449 is Globals.TRUE and nothing was appended.
			tmp3449.forceAllSolutions();
			// Closes the code-generation window opened above. TName is then ResultArrow of
			// IdAmpersand of Name. NewName starts as the result of EvaluateCondition, before the
			// renaming table may replace it.
			env.setVariable(MigrationSymbols.InitializeCodeGeneration, Globals.FALSE).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.TName, env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.NewName, EvaluateCondition(env, globals))).forceAllSolutions();
			// NewName is replaced by GetRenamedName from RenamingTable. The call gets a lookup
			// key, the current NewName and the UserType member of RenamingTable; that member is
			// passed as a value and not called here.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment thiz3464 = env; 
			SymbolAtom thiz3465 = MigrationSymbols.NewName; 
			Flowable tmp3469 = MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTable)); 
			Flowable thiz3472 = env.lookupVariable(MigrationSymbols.IsTypeAForm); 
			ClosureAtomOfId thiz3473 = this; 
			// The key is plain Name when IsTypeAForm, passed through internal function 50, has a
			// non-FALSE head. Otherwise it is CurrentModuleName, DotText and Name joined, the same
			// text shown in the status message.
			Flowable tmp3474 = thiz3472.flatmap(new GenericInternalFunction(thiz3473, 50, new Object[]{env, globals}));
			Flowable tmp3477;
			if ((object)(tmp3474.getHead()) == (object)(Globals.FALSE)) tmp3477 = env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp) SExpressionAtoms.DotText).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			, null, globals); else tmp3477 = env.lookupVariable(MigrationSymbols.Name);
			thiz3464.setVariable(thiz3465, tmp3469.apply(tmp3477.crossCons(env.lookupVariable(MigrationSymbols.NewName).crossCons(MUtils.the_sexecuting(MigrationSymbols.UserType, env.lookupVariable(MigrationSymbols.RenamingTable)).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			, null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.MainModuleName, env.lookupVariable(MigrationSymbols.QualaraProjectInfoGetStartupModule).apply(env.lookupVariable(MigrationSymbols.GetProject).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals))).forceAllSolutions();
			// Only for a form whose Name equals MainModuleName, the startup module of the project
			// returned by GetProject, does StartupModuleName take NewName. The match is also
			// passed through internal function 52. Non-forms skip the comparison entirely.
			Flowable tmp3484; 
			if ((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) != (object)(Globals.FALSE)) {
				Flowable tmp3486 = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.MainModuleName).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals); 
				ClosureAtomOfId thiz3487 = this; 
				tmp3484 = tmp3486.flatmap(new GenericInternalFunction(thiz3487, 52, new Object[]{env, globals}));
			} else tmp3484 = Globals.FALSE;
			((object)(tmp3484.getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.StartupModuleName, env.lookupVariable(MigrationSymbols.NewName))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.TmpCurrentClassDefinition, env.lookupVariable(MigrationSymbols.CurrentClassDefinition))).forceAllSolutions();
			// CurrentClassDefinition, saved just above in TmpCurrentClassDefinition, is replaced
			// by a new MakeHashEqual table while EvaluateConditionalBranch computes MigratedType.
			// It is restored right after, so the caller's table is back in place for the remaining
			// steps.
			env.setVariable(MigrationSymbols.CurrentClassDefinition, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.MigratedType, EvaluateConditionalBranch(env, globals))).forceAllSolutions();
			env.setVariable(MigrationSymbols.CurrentClassDefinition, env.lookupVariable(MigrationSymbols.TmpCurrentClassDefinition)).forceAllSolutions();
			// Ends the design-time mode begun with 1 above; its one-element list with IntegerAtom0
			// is cached in CachedCompound42 the same way.
			Flowable tmp3500 = env.lookupVariable(MigrationSymbols.RsSetDesigntimeModeFlag); Compound tmp3502 = SExpressionAtoms.CachedCompound42; if (tmp3502 == null) tmp3502 = SExpressionAtoms.CachedCompound42 = new Compound(SExpressionAtoms.IntegerAtom0, (Compound) Compound.nil); tmp3500.apply(tmp3502, null, globals).forceAllSolutions();
			// CurrentSubName returns to DefaultSubName. For forms, InitFile on AdvanceControl then
			// gets Plus of DeclLength and ObjLength, the sizes taken before the rewrites; for
			// instance, 3 declarations and 5 objects give 8.
			env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.DefaultSubName)).forceAllSolutions();
			((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : MUtils.the_sexecuting(MigrationSymbols.InitFile, env.lookupVariable(MigrationSymbols.AdvanceControl)).apply(env.lookupVariable(MigrationSymbols.Plus).apply(env.lookupVariable(MigrationSymbols.DeclLength).crossCons(env.lookupVariable(MigrationSymbols.ObjLength).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals)).forceAllSolutions();
			// Objects is passed to MapSegment with a new ClosureAtomOfId built with selector 1
			// over this env and globals, and the mapped Segment is stored back in Objects. That
			// mapped value is what goes into Result together with AdditionalObjects.
			env.setVariable(MigrationSymbols.Objects, env.lookupVariable(MigrationSymbols.MapSegment).apply(new ClosureAtomOfId(1, env, globals).crossCons(env.lookupVariable(MigrationSymbols.Objects).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals)).forceAllSolutions();
			// For a form that is being migrated and has a non-empty NewLocalVariableDeclarations,
			// those declarations are put in front of Declarations. EmptySegmentQuestion is asked
			// only after both flags hold. BuildClassImplementation then computes ClassImpl, which
			// is prepended only much later.
			Flowable tmp3513; if ((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) != (object)(Globals.FALSE)) if ((object)(env.lookupVariable(MigrationSymbols.IsMigratingAForm).getHead()) != (object)(Globals.FALSE)) if ((object)(env.lookupVariable(MigrationSymbols.EmptySegmentQuestion).apply(env.lookupVariable(MigrationSymbols.NewLocalVariableDeclarations).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).getHead()) != (object)(Globals.FALSE)) {
				tmp3513 = Globals.FALSE;
			} else tmp3513 = Globals.TRUE; else tmp3513 = Globals.FALSE; else tmp3513 = Globals.FALSE;
			((object)(tmp3513.getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.Declarations, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.NewLocalVariableDeclarations).crossAppend(env.lookupVariable(MigrationSymbols.Declarations).crossAppend( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.ClassImpl, BuildClassImplementation(env, globals))).forceAllSolutions();
			// ObjectType is compared with TypeAmpersand of MdiFormName, and the comparison is
			// refined by internal function 57. That decides whether ReorganizeCodeFromForm
			// rewrites Declarations, given IsTypeAForm and Declarations. A failed test yields
			// Compound.nil, which is forced and dropped. The MdiFormName list is cached in
			// CachedCompound43 and reused by the same test below.
			Flowable tmp3520 = env.lookupVariable(MigrationSymbols.IsEqual); Flowable tmp3521 = env.lookupVariable(MigrationSymbols.TypeAmpersand);
			Compound tmp3522 = SExpressionAtoms.CachedCompound43; if (tmp3522 == null) tmp3522 = SExpressionAtoms.CachedCompound43 = new Compound(SExpressionAtoms.MdiFormName, (Compound) Compound.nil);
			Flowable tmp3523 = tmp3520.apply(tmp3521.apply(tmp3522, null, globals).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), null, globals);
			ClosureAtomOfId thiz3524 = this; 
			((object)(tmp3523.flatmap(new GenericInternalFunction(thiz3524, 57, new Object[]{env, globals})).getHead()) == (object)(Globals.FALSE) ? Compound.nil : env.setVariable(MigrationSymbols.Declarations, env.lookupVariable(MigrationSymbols.ReorganizeCodeFromForm).apply(env.lookupVariable(MigrationSymbols.IsTypeAForm).crossCons(env.lookupVariable(MigrationSymbols.Declarations).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals))).forceAllSolutions();
			// Same test, now refined by internal function 59, fills DimNewDataBindingsCollection
			// with the flattened CheckForDimNewDataBindingsCollection result over Declarations as
			// reorganized above. When the test fails, this method leaves that variable as it was,
			// and its emptiness is checked further down.
			Flowable tmp3530 = env.lookupVariable(MigrationSymbols.IsEqual); Flowable tmp3531 = env.lookupVariable(MigrationSymbols.TypeAmpersand);
			Compound tmp3532 = SExpressionAtoms.CachedCompound43; if (tmp3532 == null) tmp3532 = SExpressionAtoms.CachedCompound43 = new Compound(SExpressionAtoms.MdiFormName, (Compound) Compound.nil);
			Flowable tmp3533 = tmp3530.apply(tmp3531.apply(tmp3532, null, globals).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), null, globals);
			ClosureAtomOfId thiz3534 = this; 
			((object)(tmp3533.flatmap(new GenericInternalFunction(thiz3534, 59, new Object[]{env, globals})).getHead()) == (object)(Globals.FALSE) ? Compound.nil : env.setVariable(MigrationSymbols.DimNewDataBindingsCollection, env.lookupVariable(MigrationSymbols.SegmentFlatten).apply(env.lookupVariable(MigrationSymbols.CheckForDimNewDataBindingsCollection).apply(env.lookupVariable(MigrationSymbols.Declarations).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals))).forceAllSolutions();
			// Declarations is mapped through a ClosureAtomOfId with selector 2, and the mapped
			// result is passed through SegmentFlatten before being stored. Forms then get
			// ProcessFormDeclarations.
			env.setVariable(MigrationSymbols.Declarations, env.lookupVariable(MigrationSymbols.SegmentFlatten).apply(env.lookupVariable(MigrationSymbols.MapSegment).apply(new ClosureAtomOfId(2, env, globals).crossCons(env.lookupVariable(MigrationSymbols.Declarations).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals)).forceAllSolutions();
			((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : ProcessFormDeclarations(env, globals)).forceAllSolutions();
			// When RubyEventScrollAndChangeFlags differs from an empty Segment, the
			// CheckScrollAndChangeEvents result is spliced onto the end of Declarations. IsActivex
			// is then defined as FALSE; it is the first value read into Result.
			Flowable tmp3560; 
			if ((object)(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.RubyEventScrollAndChangeFlags).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), null, globals).getHead()) != (object)(Globals.FALSE)) {
				tmp3560 = Globals.FALSE;
			} else tmp3560 = Globals.TRUE;
			((object)(tmp3560.getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.Declarations, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Declarations).crossAppend(env.lookupVariable(MigrationSymbols.CheckScrollAndChangeEvents).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals).crossAppend( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.IsActivex, Globals.FALSE)).forceAllSolutions();
			// CurrentFormHasActivexControlArrays is overwritten with IsActivexControlArray for
			// this Name, whatever it held before.
			env.setVariable(MigrationSymbols.CurrentFormHasActivexControlArrays, env.lookupVariable(MigrationSymbols.IsActivexControlArray).apply(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals)).forceAllSolutions();
			// ProcessActivexControl runs when IsToActivex accepts ObjectType and the object is not
			// a form. Otherwise, a control array (IsControlArray on Name, refined by internal
			// function 61) gets AddCurrentFormActivexNotAddCtrlarray called with Name. That
			// happens only when ObjectType is not the control-array type built below. All other
			// cases yield Globals.TRUE and do nothing.
			Flowable tmp3578; if ((object)(env.lookupVariable(MigrationSymbols.IsToActivex).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).getHead()) != (object)(Globals.FALSE)) if ((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) != (object)(Globals.FALSE)) {
				tmp3578 = Globals.FALSE;
			} else tmp3578 = Globals.TRUE; else tmp3578 = Globals.FALSE;
			Flowable tmp3597;
			if ((object)(tmp3578.getHead()) != (object)(Globals.FALSE)) tmp3597 = ProcessActivexControl(env, globals); else {
				Flowable tmp3580 = env.lookupVariable(MigrationSymbols.IsControlArray).apply(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				, null, globals);
				ClosureAtomOfId thiz3581 = this; 
				if ((object)(tmp3580.flatmap(new GenericInternalFunction(thiz3581, 61, new Object[]{env, globals})).getHead()) != (object)(Globals.FALSE)) {
					// The compared type is TypeAmpersand of ControlArraySuffix and TypeDotKeyword
					// of IdAmpersand(MsComDlgName) and IdAmpersand(CommonDialogName). The two
					// one-element lists are cached in CachedCompound41 and CachedCompound40.
					Compound tmp3583 = SExpressionAtoms.CachedCompound41; if (tmp3583 == null) tmp3583 = SExpressionAtoms.CachedCompound41 = new Compound(SExpressionAtoms.MsComDlgName, (Compound) Compound.nil);
					Flowable tmp3584 = env.lookupVariable(MigrationSymbols.IdAmpersand).apply(tmp3583, null, globals);
					Compound tmp3585 = SExpressionAtoms.CachedCompound40; if (tmp3585 == null) tmp3585 = SExpressionAtoms.CachedCompound40 = new Compound(SExpressionAtoms.CommonDialogName, (Compound) Compound.nil);
					Flowable tmp3587;
					if ((object)(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.TypeAmpersand).apply(((Sexp) SExpressionAtoms.ControlArraySuffix).crossCons(env.lookupVariable(MigrationSymbols.TypeDotKeyword).apply(tmp3584.crossCons(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(tmp3585, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					, null, globals).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					, null, globals).getHead()) != (object)(Globals.FALSE)) {
						tmp3587 = Globals.FALSE;
					} else tmp3587 = Globals.TRUE;
					tmp3597 = ((object)(tmp3587.getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.lookupVariable(MigrationSymbols.AddCurrentFormActivexNotAddCtrlarray).apply(env.lookupVariable(MigrationSymbols.Name).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					, null, globals));
				} else tmp3597 = Globals.TRUE;
			}
			tmp3597.forceAllSolutions();
			// For a form with a non-empty ClassImpl, the class implementation goes in front of
			// Declarations. Because this happens after ReorganizeCodeFromForm and after the
			// selector 2 mapping, those entries pass through neither.
			Flowable tmp3590; if ((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) != (object)(Globals.FALSE)) if ((object)(env.lookupVariable(MigrationSymbols.EmptySegmentQuestion).apply(env.lookupVariable(MigrationSymbols.ClassImpl).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).getHead()) != (object)(Globals.FALSE)) {
				tmp3590 = Globals.FALSE;
			} else tmp3590 = Globals.TRUE; else tmp3590 = Globals.FALSE;
			((object)(tmp3590.getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.Declarations, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.ClassImpl).crossAppend(env.lookupVariable(MigrationSymbols.Declarations).crossAppend( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals))).forceAllSolutions();
			// A non-empty DimNewDataBindingsCollection makes
			// AddDisposingForDimNewDataBindingsCollection rewrite Declarations, given the
			// declarations and that collection.
			Flowable tmp3593;
			if ((object)(env.lookupVariable(MigrationSymbols.EmptySegmentQuestion).apply(env.lookupVariable(MigrationSymbols.DimNewDataBindingsCollection).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).getHead()) != (object)(Globals.FALSE)) {
				tmp3593 = Globals.FALSE;
			} else tmp3593 = Globals.TRUE;
			((object)(tmp3593.getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.Declarations, env.lookupVariable(MigrationSymbols.AddDisposingForDimNewDataBindingsCollection).apply(env.lookupVariable(MigrationSymbols.Declarations).crossCons(env.lookupVariable(MigrationSymbols.DimNewDataBindingsCollection).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals))).forceAllSolutions();
			// SimplifySegmentFromNopAndNestedSeqDots rewrites the statements before defaults are
			// added to them.
			env.setVariable(MigrationSymbols.PropertiesSettingsStatements, env.lookupVariable(MigrationSymbols.SimplifySegmentFromNopAndNestedSeqDots).apply(env.lookupVariable(MigrationSymbols.PropertiesSettingsStatements).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals)).forceAllSolutions();
			// The statements are spliced, not nested, into the argument list.
			// AddDefaultPropertiesToControl therefore receives NewName followed by each statement
			// as its own argument: statements [s1, s2] give the arguments (NewName, s1, s2).
			env.setVariable(MigrationSymbols.PropertiesSettingsStatements, env.lookupVariable(MigrationSymbols.AddDefaultPropertiesToControl).apply(env.lookupVariable(MigrationSymbols.NewName).crossCons(env.lookupVariable(MigrationSymbols.PropertiesSettingsStatements).crossAppend( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), null, globals)).forceAllSolutions();
			
			// Result is WfcObjectKeyword applied to ten values, in this order: IsActivex,
			// MigratedType, NewName, DataBindings, Objects with AdditionalObjects appended,
			// PropertiesSettingsStatements, the declarations, ResOp, ObjectType and
			// ObjectTypeCompleteName.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment thiz3598 = env; 
			SymbolAtom thiz3599 = MigrationSymbols.Result; 
			Flowable tmp3603 = env.lookupVariable(MigrationSymbols.WfcObjectKeyword); 
			Flowable tmp3604 = env.lookupVariable(MigrationSymbols.IsActivex); 
			Flowable tmp3605 = env.lookupVariable(MigrationSymbols.MigratedType); 
			Flowable tmp3606 = env.lookupVariable(MigrationSymbols.NewName); 
			Flowable tmp3608 = env.lookupVariable(MigrationSymbols.DataBindings); 
			// One Segment of the mapped Objects followed by AdditionalObjects, so [o1] and [a1]
			// give [o1, a1].
			Flowable tmp3607 = env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Objects).crossAppend(env.lookupVariable(MigrationSymbols.AdditionalObjects).crossAppend( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals); 
			Flowable tmp3609 = env.lookupVariable(MigrationSymbols.PropertiesSettingsStatements); 
			// When GenerateCSharp is on and CurrentModuleEventHandlers is not empty, the
			// declarations passed to Result go through ChangeDimsToPropsWithEvents with those
			// handlers. The converted list is used only here and is not stored back into
			// Declarations.
			Flowable tmp3616; if ((object)(env.lookupVariable(MigrationSymbols.GenerateCSharp).getHead()) != (object)(Globals.FALSE)) if ((object)(env.lookupVariable(MigrationSymbols.EmptySegmentQuestion).apply(env.lookupVariable(MigrationSymbols.CurrentModuleEventHandlers).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).getHead()) != (object)(Globals.FALSE)) {
				tmp3616 = Globals.FALSE;
			} else tmp3616 = Globals.TRUE; else tmp3616 = Globals.FALSE;
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) thiz3598.defineVariable(thiz3599, tmp3603.apply(tmp3604.crossCons(tmp3605.crossCons(tmp3606.crossCons(tmp3608.crossCons(tmp3607.crossCons(tmp3609.crossCons(((object)(tmp3616.getHead()) == (object)(Globals.FALSE) ? env.lookupVariable(MigrationSymbols.Declarations) : env.lookupVariable(MigrationSymbols.ChangeDimsToPropsWithEvents).apply(env.lookupVariable(MigrationSymbols.Declarations).crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleEventHandlers).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals)).crossCons(env.lookupVariable(MigrationSymbols.ResOp).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))
			), null, globals))).forceAllSolutions();
			// Second ResetMappingFlags call; afterwards, a form clears IsMigratingAForm.
			env.lookupVariable(MigrationSymbols.ResetMappingFlags).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals).forceAllSolutions();
			((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.IsMigratingAForm, Globals.FALSE)).forceAllSolutions();
			// Resets the local scope of SymbolTable again, as was done before the type lookup.
			MUtils.the_sexecuting(MigrationSymbols.ResetLocalScope, env.lookupVariable(MigrationSymbols.SymbolTable)).apply( (Flowable) (object) (Sexp) (Atom) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals).forceAllSolutions();
			// Puts back the stack saved on entry, so the pair pushed at the start is not left for
			// the caller.
			env.setVariable(MigrationSymbols.WfcControlPropertiesStack, env.lookupVariable(MigrationSymbols.TempWfcControlPropertiesStack)).forceAllSolutions();
			// Result was defined in env above; its value is what Solve returns.
			theResult = env.lookupVariable(MigrationSymbols.Result);
			return theResult;
		}
	}
}
