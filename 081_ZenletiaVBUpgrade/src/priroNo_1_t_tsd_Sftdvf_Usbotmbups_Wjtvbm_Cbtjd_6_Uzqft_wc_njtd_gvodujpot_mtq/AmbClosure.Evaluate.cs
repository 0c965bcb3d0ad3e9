/*
 * Runs one rewrite step on an evaluator environment. It first saves GeneratingStubs and
 * DynamicVarRuleGenerationEnabled into temporary variables and forces stub generation on. It then
 * defines the per-call variables with default values, may rewrite Expr, and runs
 * DispatchClauseForms and then RunCompoundBody. Finally it computes NewResult, restores the two
 * saved flags and returns NewResult. Each step calls forceAllSolutions before the next one, so
 * every change to env lands in the order written. EvaluateCondition and EvaluateAlternative take a
 * condition that has already been reduced; on FALSE they chain further work through numbered
 * GenericInternalFunction continuations.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	
	public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Works only through env: every result is passed between steps as a variable that is
		/// defined or set there and read back by later steps. The method's own return value is
		/// NewResult.
		/// </summary>
		public Flowable Evaluate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable (SymbolAtoms.UpdateClassNameInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new AmbClosure (1, env, globals))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.TempGeneratingStubs, env.lookupVariable (SymbolAtoms.GeneratingStubs))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.TempDynamicVarRuleGeneration, env.lookupVariable (SymbolAtoms.DynamicVarRuleGenerationEnabled))).forceAllSolutions ();
			// Must follow the copy into TempGeneratingStubs above. If it ran first, the temporary
			// variable would hold TRUE and the restore near the end could not bring back the
			// caller's value.
			env.setVariable (SymbolAtoms.GeneratingStubs, Globals.TRUE).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.ClassNameDots, Compound.nil)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.ClassName, Compound.nil)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.ResultingClassName, Compound.nil)).forceAllSolutions ();
			// Takes the left side of the mapping table's CurrentCompleteName and passes it to
			// UpdateClassNameInfo, the AmbClosure(1) defined at the top of the method. This runs
			// after ClassNameDots, ClassName and ResultingClassName are defined as nil, and the
			// ClassName check below reads that variable afterwards.
			env.lookupVariable (SymbolAtoms.UpdateClassNameInfo).apply (env.lookupVariable (SymbolAtoms.GetLeftSide).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.CurrentCompleteName, env.lookupVariable (SymbolAtoms.MappingTable)).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil), null, globals).forceAllSolutions ();
			// Stays FALSE unless TestSatisfiable returns non-FALSE and the IdName of Expr equals
			// AppName. Only when both hold does it become the EqualQ test of ClassName against
			// VbGlobalAttribute.
			Flowable globalAppCheck;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TestSatisfiable (env, globals)).getHead () != Globals.FALSE) {
				globalAppCheck = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.EqualQ).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.IdName, env.lookupVariable (SymbolAtoms.Expr)).crossCons (UpgradeConstants.AppName.crossCons (Compound.nil))), null, globals)).getHead () == Globals.FALSE ? Globals.FALSE : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.EqualQ).apply (env.lookupVariable (SymbolAtoms.ClassName).crossCons (UpgradeConstants.VbGlobalAttribute.crossCons (Compound.nil)), null, globals);
			} else {
				globalAppCheck = Globals.FALSE;
			}
			Flowable exprUpdate;
			// When the check holds, Expr is rebuilt as AmpDot(AmpDot(AmpId(VbName),
			// AmpId(GlobalName)), AmpId(AppName)). Each CompoundSlot field is built on first use
			// through ?? and reused on later calls.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) globalAppCheck).getHead () != Globals.FALSE) {
				exprUpdate = env.setVariable (SymbolAtoms.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.AmpDot).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.AmpDot).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.AmpId).apply ((UpgradeConstants.CompoundSlot18 ?? (UpgradeConstants.CompoundSlot18 = new Compound(UpgradeConstants.VbName, Compound.nil))), null, globals)).crossCons (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.AmpId).apply ((UpgradeConstants.CompoundSlot17 ?? (UpgradeConstants.CompoundSlot17 = new Compound(UpgradeConstants.GlobalName, Compound.nil))), null, globals)).crossCons (Compound.nil)), null, globals)).crossCons (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.AmpId).apply ((UpgradeConstants.CompoundSlot16 ?? (UpgradeConstants.CompoundSlot16 = new Compound(UpgradeConstants.AppName, Compound.nil))), null, globals)).crossCons (Compound.nil)), null, globals)));
			} else {
				exprUpdate = Globals.TRUE;
			}
			// Forced on both branches; on the else branch the value is just TRUE, so forcing it
			// changes nothing.
			exprUpdate.forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.NativeModules, env.lookupVariable (SymbolAtoms.Segment).apply ((UpgradeConstants.CompoundSlot15 ?? (UpgradeConstants.CompoundSlot15 = new Compound(UpgradeConstants.VbaDateTimeName, Compound.nil))), null, globals))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.IsGlobalInst, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.IsGlobalClass, env.lookupVariable (SymbolAtoms.SymbolTable)).apply (env.lookupVariable (SymbolAtoms.Expr).crossCons (Compound.nil), null, globals)).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 1, new object[]{env,globals})))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.MemberName, env.lookupVariable (SymbolAtoms.GetRightSide).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.CurrentCompleteName, env.lookupVariable (SymbolAtoms.MappingTable)).crossCons (Compound.nil)), null, globals))).forceAllSolutions ();
			// Overwrites the MemberName defined on the line above. It passes GetRenamedName three
			// arguments in this order: the current complete name, the right-side member name, and
			// the renaming table's Reference.
			env.setVariable (SymbolAtoms.MemberName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.GetRenamedName, env.lookupVariable (SymbolAtoms.RenamingTable)).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.CurrentCompleteName, env.lookupVariable (SymbolAtoms.MappingTable)).crossCons (env.lookupVariable (SymbolAtoms.MemberName).crossCons (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.Reference, env.lookupVariable (SymbolAtoms.RenamingTable)).crossCons (Compound.nil))))), null, globals))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.NotSupportedClassMap, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.IsNotSupportedType).apply (env.lookupVariable (SymbolAtoms.ClassNameDots).crossCons (Compound.nil), null, globals)).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 3, new object[]{env,globals})))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.NotUseInstance, Globals.FALSE)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.StubType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.PercentVoid).apply (Compound.nil, null, globals)))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.OriginalType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.AmpVoid).apply (Compound.nil, null, globals)))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.StubName, UpgradeConstants.EmptyString)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.StubArgsList, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.Segment).apply (Compound.nil, null, globals)))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.ParamsList, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.Segment).apply (Compound.nil, null, globals)))).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.TheInstance, Compound.nil)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.EnumMemberValue, Compound.nil)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.CallReturnsEnum, Globals.FALSE)).forceAllSolutions ();
			// Turned off for the rest of the body. The saved value in TempDynamicVarRuleGeneration
			// is written back before the method returns.
			env.setVariable (SymbolAtoms.DynamicVarRuleGenerationEnabled, Globals.FALSE).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.ActiveXWithLet, Globals.FALSE)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.ActiveXWithGet, Globals.FALSE)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.ActiveXWithSet, Globals.FALSE)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.MigratesToActiveX, Globals.FALSE)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.WillTypeBeStub, Globals.FALSE)).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.IsExplicitCallEvent, Globals.FALSE)).forceAllSolutions ();
			// Set to TRUE when EvaluateCheck returns FALSE. Otherwise it is the result of setting
			// Expr. The enum test feeds the type of Expr through continuation 5. If that result is
			// non-FALSE, or IsGlobalInst is non-FALSE, Expr becomes
			// AmpDot(CompleteNameToDot(module of Expr), Expr). If both are FALSE, the value comes
			// from ApplyRuleStep.
			Flowable exprResolution;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EvaluateCheck (env, globals)).getHead () != Globals.FALSE) {
				exprResolution = env.setVariable (SymbolAtoms.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.IsAEnum).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.GetType, env.lookupVariable (SymbolAtoms.SymbolTable)).apply (env.lookupVariable (SymbolAtoms.Expr).crossCons (Compound.nil), null, globals)).crossCons (Compound.nil), null, globals)).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 5, new object[]{env,globals})).getHead () == Globals.FALSE ? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable (SymbolAtoms.IsGlobalInst)).getHead () == Globals.FALSE ? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Globals.TRUE).getHead () == Globals.FALSE ? Globals.FALSE : ApplyRuleStep (env, globals) : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.AmpDot).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.CompleteNameToDot).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.GetModule, env.lookupVariable (SymbolAtoms.SymbolTable)).apply (env.lookupVariable (SymbolAtoms.Expr).crossCons (Compound.nil), null, globals)).crossCons (Compound.nil), null, globals)).crossCons (env.lookupVariable (SymbolAtoms.Expr).crossCons (Compound.nil)), null, globals) : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.AmpDot).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.CompleteNameToDot).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MUtils.the_sexecuting (SymbolAtoms.GetModule, env.lookupVariable (SymbolAtoms.SymbolTable)).apply (env.lookupVariable (SymbolAtoms.Expr).crossCons (Compound.nil), null, globals)).crossCons (Compound.nil), null, globals)).crossCons (env.lookupVariable (SymbolAtoms.Expr).crossCons (Compound.nil)), null, globals));
			} else {
				exprResolution = Globals.TRUE;
			}
			exprResolution.forceAllSolutions ();
			// Needs the StubType, StubArgsList and other defaults defined earlier, which are now
			// in env. StubArgsList is read again right after this call.
			DispatchClauseForms (env, globals).forceAllSolutions ();
			// When GenerateCSharp is FALSE, StubArgsList is set to its own current value.
			// Otherwise it is replaced by RemoveOptionalParametersFromPv applied to that list.
			env.setVariable (SymbolAtoms.StubArgsList, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable (SymbolAtoms.GenerateCSharp)).getHead () == Globals.FALSE ? env.lookupVariable (SymbolAtoms.StubArgsList) : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.RemoveOptionalParametersFromPv).apply (env.lookupVariable (SymbolAtoms.StubArgsList).crossCons (Compound.nil), null, globals)).forceAllSolutions ();
			// Runs the compound body before NewResult is computed. NewResult then comes from
			// InstallDefinitions when the NullQ test of TheInstance, passed through continuation
			// 54, gives FALSE; otherwise it is the current Result.
			RunCompoundBody (env, globals).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolAtoms.NewResult, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.NullQ).apply (env.lookupVariable (SymbolAtoms.TheInstance).crossCons (Compound.nil), null, globals)).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 54, new object[]{env,globals})).getHead () == Globals.FALSE ? InstallDefinitions (env, globals) : env.lookupVariable (SymbolAtoms.Result))).forceAllSolutions ();
			// Restores the values saved at the start, so the caller sees GeneratingStubs and
			// DynamicVarRuleGenerationEnabled as they were before the call.
			env.setVariable (SymbolAtoms.GeneratingStubs, env.lookupVariable (SymbolAtoms.TempGeneratingStubs)).forceAllSolutions ();
			env.setVariable (SymbolAtoms.DynamicVarRuleGenerationEnabled, env.lookupVariable (SymbolAtoms.TempDynamicVarRuleGeneration)).forceAllSolutions ();
			// Returns the stored NewResult; it is not forced again here.
			return env.lookupVariable (SymbolAtoms.NewResult);
		}
		
		/// <summary>
		/// Handles a condition that has already been reduced to a constant. Any value other than
		/// the FALSE object is returned unchanged. On FALSE it returns continuation 53 applied to
		/// an ActiveX check.
		/// </summary>
		public Flowable EvaluateCondition (Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A condition that is still symbolic cannot pick a branch, so it is rejected with an
			// exception rather than passed through.
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			// Uses a reference comparison, so only the FALSE object itself takes this branch.
			// Every other constant goes to the else branch.
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// Gives TRUE when NullQ of Result is FALSE, that is, when Result is not null, and
				// gives FALSE otherwise.
				Flowable hasResult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.NullQ).apply (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.Result)).crossCons (Compound.nil), null, globals)).getHead () != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
				// Keeps this default of FALSE whenever any of the nested tests below fails. For
				// example, if Result is nil, hasResult is FALSE, none of the nested tests run, and
				// continuation 53 receives FALSE.
				Flowable activeXCheck = Globals.FALSE;
				if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) hasResult).getHead () != Globals.FALSE) {
					if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable (SymbolAtoms.MigratesToActiveX)).getHead () != Globals.FALSE) {
						// The negation of WillTypeBeStub. It is read through getHead directly,
						// without the Sexp cast used on the neighbouring lines.
						Flowable notStub = env.lookupVariable (SymbolAtoms.WillTypeBeStub).getHead () != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
						if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) notStub).getHead () != Globals.FALSE) {
							Flowable notWebClass = env.lookupVariable (SymbolAtoms.IsMigratingWebClass).getHead () != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
							if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) notWebClass).getHead () != Globals.FALSE) {
								// Reached only when Result is non-null, MigratesToActiveX is set,
								// the type will not be a stub and no web class is migrating. In
								// that case ActiveXWithLet is passed through continuation 52.
								activeXCheck = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.ActiveXWithLet)).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 52, new object[]{env,globals}));
							}
						}
					}
				}
				// Continuation 53 is applied on every FALSE path, whether activeXCheck kept its
				// FALSE default or was computed above.
				return activeXCheck.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 53, new object[]{env,globals}));
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Follows the same rules as EvaluateCondition. It rejects a symbolic condition and returns
		/// any value other than the FALSE object unchanged. On FALSE it passes ActiveXWithGet
		/// through continuation 51 instead.
		/// </summary>
		public Flowable EvaluateAlternative (Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable (SymbolAtoms.ActiveXWithGet)).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 51, new object[]{env,globals}));
			} else {
				return arg;
			}
		}
	}
}
