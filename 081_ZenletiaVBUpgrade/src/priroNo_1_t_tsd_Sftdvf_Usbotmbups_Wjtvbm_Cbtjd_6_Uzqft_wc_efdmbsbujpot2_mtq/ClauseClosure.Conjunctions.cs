/*
 * Evaluates goal forms written as s-expressions against a stream of binding frames, and registers
 * a fixed set of dialog controls in the properties table and the symbol table. Each Evaluate
 * method checks for a marked functor form through WfeHelper, walks into its argument list, and
 * yields either the incoming frame (a match) or KStream.theEmptyStream (no match). Multi-argument
 * forms are chained with flatmap: each frame the first argument yields is passed to a
 * GenericInternalFunction built on this object, and that callback carries the rest of the list,
 * env and globals. EvaluateInterleaved merges one direct match with a deferred branch.
 * RunSolverQueries writes five property entries and then five global variables, one of each per
 * dialog name.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq {
	public partial class ClauseClosure : ClosureAtom
	{
		/// <summary>
		/// Only a form headed by UpgradeSymbols.TypeDotMarker is accepted, because WfeHelper
		/// returns null for any other shape. The functor is then dropped and only its argument list
		/// (cdr) goes on to EvaluateConjunctionArgs.
		/// </summary>
		public Flowable EvaluateConjunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeDotMarker);
            if (exp != null) {
                return this.EvaluateConjunctionArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must pass EvaluateCheckForm. Each frame it yields is fed to callback
        /// selector 2, which is given the remaining arguments, env and globals. An empty argument
        /// list fails outright rather than succeeding with no constraints.
        /// </summary>
        public Flowable EvaluateConjunctionArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return this.EvaluateCheckForm(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 2, new Object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts a list of exactly one element. A list of zero, two or more elements yields the
        /// empty stream, so no element after the first is ever evaluated.
        /// </summary>
        public Flowable EvaluateLeadingGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return this.EvaluateTestForm(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same shape check as EvaluateCheckForm, but the arguments go to MatchTestArgs, which
        /// compares against a different literal.
        /// </summary>
        public Flowable EvaluateTestForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdMarker);
            if (exp != null) {
                return this.MatchTestArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for a single argument that is equalp to VbLiteralAtoms.CommonDialogName.
        /// For example, a list of one CommonDialogName atom returns cframe, while the same atom
        /// followed by a second element returns the empty stream.
        /// </summary>
        public Flowable MatchTestArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbLiteralAtoms.CommonDialogName)) {
                // No bindings are added on success; the caller's frame is handed back as the only
                // result.
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first step of EvaluateConjunctionArgs. The form must carry the IdMarker functor
        /// before its arguments are compared.
        /// </summary>
        public Flowable EvaluateCheckForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdMarker);
            if (exp != null) {
                return this.MatchCheckArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Mirrors MatchTestArgs but expects exactly one argument equal to
        /// VbLiteralAtoms.MsComDlgName.
        /// </summary>
        public Flowable MatchCheckArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbLiteralAtoms.MsComDlgName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Every name is read from env on each call, so all the UpgradeSymbols variables used here
        /// must already be bound. The five property writes come first and the five global-variable
        /// registrations follow, one pair each for the Open, Save, Font, Color and Print names.
        /// </summary>
        public Flowable RunSolverQueries(Environment env, Globals globals) {
            // Builds the key by applying StringAppend to the list (CurrentModuleName DotAtom
            // FinalVarName OpenName). PutPropCharac then stores that key with IsAVariable in
            // PropertiesTable. forceAllSolutions runs the call at once, because the returned
            // stream is discarded and would otherwise never be evaluated.
            env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.OpenName.crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.SaveName.crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.FontName.crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.ColorName.crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.PrintName.crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            // The name registered here is StringAppend of FinalVarName and OpenName, without the
            // module prefix used for the property keys above. Its type is TypeMarker applied to
            // (ControlArrayName, TypeMarker of (OpenFileDialogName)), and it is followed by the
            // Modifiers value and TRUE. The one-element compound is created on first use and
            // cached in NullCompound10, so later calls reuse it.
            MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.OpenName.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.ControlArrayName.crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.NullCompound10 != null ? VbLiteralAtoms.NullCompound10 : (VbLiteralAtoms.NullCompound10 = new Compound(VbLiteralAtoms.OpenFileDialogName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.SaveName.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.ControlArrayName.crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.NullCompound09 != null ? VbLiteralAtoms.NullCompound09 : (VbLiteralAtoms.NullCompound09 = new Compound(VbLiteralAtoms.SaveFileDialogName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.FontName.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.ControlArrayName.crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.NullCompound08 != null ? VbLiteralAtoms.NullCompound08 : (VbLiteralAtoms.NullCompound08 = new Compound(VbLiteralAtoms.FontDialogName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.ColorName.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.ControlArrayName.crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.NullCompound07 != null ? VbLiteralAtoms.NullCompound07 : (VbLiteralAtoms.NullCompound07 = new Compound(VbLiteralAtoms.ColorDialogName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            // The Print registration is returned without forceAllSolutions, so the caller decides
            // when, or whether, that last stream is run.
            return MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.PrintName.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.ControlArrayName.crossCons(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(VbLiteralAtoms.NullCompound06 != null ? VbLiteralAtoms.NullCompound06 : (VbLiteralAtoms.NullCompound06 = new Compound(VbLiteralAtoms.PrintDialogName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Turns a stream result into a boolean for the head of the TypeSymbol variable, starting
        /// from the empty frame PairFrame.nil.
        /// </summary>
        public Flowable EvaluateHolds(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(UpgradeSymbols.TypeSymbol).getHead();
            Flowable cframe = null;
            Frame startFrame = PairFrame.nil;
            // The test compares the returned object with the shared theEmptyStream instance by
            // reference and does not force the stream. Any other returned object therefore gives
            // TRUE.
            if ((cframe = this.EvaluateInterleaved(exp, startFrame, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// cframe is kept in savedFrame so that the deferred branch starts from the same frame as
        /// the direct MatchThirdArgument call, not from any frame the first branch produces.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame savedFrame = cframe;
            Flowable matches = null;
            matches = this.MatchThirdArgument(exp, cframe, env, globals);
            // The second branch is wrapped in a GenericPromise with selector 1, so it is not
            // computed until interleave asks for it. Results from the two sources are then
            // combined into one stream.
            return matches.interleave(new GenericPromise((DelayedCallInterface) this, 1, new Object[]{exp, savedFrame, env, globals}));
        }

        /// <summary>
        /// Delegates directly, so its result is exactly the stream EvaluateFunctorForm produces.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.EvaluateFunctorForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same TypeDotMarker check as EvaluateConjunction but starts a different chain,
        /// one that begins with MatchSecondArgument.
        /// </summary>
        public Flowable EvaluateFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeDotMarker);
            if (exp != null) {
                return this.EvaluateFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Each frame MatchSecondArgument yields for the first argument is passed to callback
        /// selector 0, together with the remaining arguments, env and globals. An empty list yields
        /// no frames.
        /// </summary>
        public Flowable EvaluateFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return this.MatchSecondArgument(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0, new Object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a list of exactly one element and passes that element and the current frame to
        /// MatchFirstArgument. Any other length fails with the empty stream.
        /// </summary>
        public Flowable EvaluateFirstAlternative(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return this.MatchFirstArgument(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
	}
}
