/*
 * Pattern matchers and a clause body for a rule closure over s-expressions. Each matcher takes an
 * expression and a frame. On success it returns the frame, possibly extended with new bindings, as
 * a single solution; on failure it returns KStream.theEmptyStream, and callers test for failure by
 * reference against that shared instance. RunQuery and the Check methods start a matcher chain
 * from an empty frame and turn its outcome into a value or into Globals.TRUE/FALSE. RunAllClauses
 * runs a fixed sequence of environment lookups and calls, forcing each one so its side effects
 * happen in order, and uses those boolean checks to decide which optional steps run.
 */
#pragma warning disable 109
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	public partial class ClauseClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	   {
		/// <summary>
		/// Succeeds only for a list of exactly four elements that equal, in order, the atoms
		/// LetterO, LetterP, LetterE and LetterN; nothing is bound, so the frame comes back
		/// unchanged. The length test runs first, so the walk down cdr never steps past the end,
		/// and a three- or five-element list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourPartForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			if(exp.Length() == 4) {
				if(!exp.car.equalp(global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.LetterO)) {
					 return KStream.theEmptyStream;
				}
				// Each step drops the matched head so that the next check reads the following
				// element.
				exp = exp.cdr;
				if(!exp.car.equalp(global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.LetterP)) {
					 return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!exp.car.equalp(global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.LetterE)) {
					 return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!exp.car.equalp(global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.LetterN)) {
					 return KStream.theEmptyStream;
				}
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches when the whole expression equals the VirtualOpenFileDialogName atom; it binds
		/// nothing and passes the incoming frame through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			if(!expr.equalp(global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.VirtualOpenFileDialogName)) {
				 return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Computes a segment, matches it from an empty frame and, if there is at least one
		/// solution, resolves a name through the symbol table. Only the first solution frame is
		/// used; its bindings are adjoined to env so that the SymbolT lookup below sees the value
		/// bound during matching. With no solution it returns Compound.nil rather than the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			// getHead keeps only the first result of SegmentFirst applied to the IsTypeQuery
			// value; any further results are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segment = env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons(Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			// This is a reference test: failure is recognised only as the shared empty-stream
			// instance.
			if((object)(solutions = ExpandSolutions(segment , frame, env, globals)) != KStream.theEmptyStream) {
				// The head of the solution stream is a frame, hence the cast; the new environment
				// from adjoin is used only for the call below.
				env = env.adjoin((Frame)(object)solutions.getHead());
				// the_sexecuting takes GetCompleteName from the SymbolTableMap value, and that is
				// applied to a one-element argument list holding the bound SymbolT.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.SymbolT).crossCons(Compound.nil), null, globals);
			}
			return Compound.nil;
		}
		
		/// <summary>
		/// Feeds every frame from InterleaveAlternatives through a GenericInternalFunction with
		/// selector 4 that captures exp, env and globals, and flatmap flattens the streams it
		/// returns into one. An empty alternatives stream gives an empty result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatives = null;
			alternatives = InterleaveAlternatives(exp, cframe, env, globals);
			return alternatives.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4, new object[] {exp, env, globals}));
		}
		
		/// <summary>
		/// Extends the frame with SymbolT bound to exp and returns the extended frame as the single
		/// solution; this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolT,exp));
			return cframe;
		}
		
		/// <summary>
		/// Combines two alternative sources of solutions: the eager result of CheckListForm and a
		/// lazily evaluated GenericPromise with selector 3 over exp, frame, env and globals.
		/// interleave draws from both streams alternately. The promise captures the frame as it
		/// arrived, so both branches start from the same bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = CheckListForm(exp, cframe, env, globals);
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matches)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3, new object[] {exp, frame, env, globals})));
		}
		
		/// <summary>
		/// Delegates to CheckFunctorForm with the same arguments, so its result is exactly that
		/// matcher's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			return CheckFunctorForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a compound whose functor is TypeDotMarker. A non-null result from
		/// wfeFunctorCheckExpression is used as the matched compound, and its argument list (the
		/// cdr) is passed on; for example, (TypeDotMarker a b) reaches ProcessTail with (a b). A
		/// null result means failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			if(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.TypeDotMarker))))) != null) {
				return ProcessTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			 return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Forwards the argument list to BindSegment, passing it in both positions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SymbolS to a SegmentAtom built from the whole argument list, so any number of
		/// arguments, including none, is accepted. For (TypeDotMarker a b) the frame gains S bound
		/// to the segment (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS,(SegmentAtom)(new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Matches a TypeMarker compound that has exactly one argument, which is bound to SymbolX.
		/// (TypeMarker a) binds X to a, while (TypeMarker) and (TypeMarker a b) both fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			if(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.TypeMarker))))) != null) {
				return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			 return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			// The condition holds exactly when exp is non-nil and its tail is nil, that is, a
			// one-element list. The binding goes into the caller's frame, so bindings made earlier
			// in the match are kept.
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {
				 cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same one-element check as BindSingleElement but binds Modifiers, and it always
		/// starts from a fresh empty frame, so no earlier bindings carry over.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {
				 cframe = cframe.addBinding(new Binding(UpgradeSymbols.Modifiers,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs the clause body as a fixed sequence of steps against env. Each intermediate call is
		/// forced with forceAllSolutions so that its side effects finish before later steps read
		/// the variables it defines. Conditional steps use the form cond == FALSE ? Globals.TRUE :
		/// step, which skips a step by putting an already-true value in its place. Only the result
		/// of the final step is returned unforced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAllClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			// Init runs first, with an empty argument list, before any variables are defined here.
			env.lookupVariable(UpgradeSymbols.Init).apply(Compound.nil, null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.TargetName, env.lookupVariable(UpgradeSymbols.VarName))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ParserRename, Compound.nil)).forceAllSolutions();
			
			// renamesEmpty is true whenever IsEmptySegment returns anything other than FALSE for
			// the IsRenames value.
			bool renamesEmpty = (object)env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsRenames).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE;
			// renamesPresent is the inverse of renamesEmpty, so InitializeEmptyList below runs
			// only when the IsEmptySegment call returned FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable renamesPresent = renamesEmpty ? Globals.FALSE : Globals.TRUE;
			((object)renamesPresent.getHead() == (object)Globals.FALSE ? Globals.TRUE : InitializeEmptyList(env, globals)).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable withEventsStep;
			// RunSegmentQuery runs only when both IsWithEvents and BasicSkeletonsLoaded hold a
			// non-FALSE value; otherwise the step is the no-op TRUE.
			if((object)env.lookupVariable(UpgradeSymbols.IsWithEvents).getHead() == (object)Globals.FALSE) {
				withEventsStep = Globals.TRUE;
			} else if((object)env.lookupVariable(UpgradeSymbols.BasicSkeletonsLoaded).getHead() == (object)Globals.FALSE) {
				withEventsStep = Globals.TRUE;
			} else {
				withEventsStep = RunSegmentQuery(env, globals);
			}
			// Forcing here finishes the optional step before FinalVarName is defined from
			// RenamesToName. The three guarded steps that follow run AssertSpecialRules when
			// EvaluateHolds is not FALSE, RunSolverQueries when CheckAbsence is TRUE, and
			// PpinfoAddControlArray on VarName when CheckPresence is TRUE.
			withEventsStep.forceAllSolutions();
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.FinalVarName, env.lookupVariable(UpgradeSymbols.RenamesToName).apply(Compound.nil, null, globals))).forceAllSolutions();
			((object)EvaluateHolds(env, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : AssertSpecialRules(env, globals)).forceAllSolutions();
			((object)CheckAbsence(env, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : RunSolverQueries(env, globals)).forceAllSolutions();
			((object)CheckPresence(env, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : env.lookupVariable(UpgradeSymbols.PpinfoAddControlArray).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			
			// Both skeleton evaluations receive Self; the second also receives Modifiers, which is
			// read from env and not defined here.
			env.lookupVariable(UpgradeSymbols.SkeletonEvalExtractedDesignControlDecls).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(UpgradeSymbols.DimSkeletonEvalExtensibilityPoint).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			
			// The property key is StringAppend of CurrentModuleName, the DotAtom separator and
			// VarName, in that order. It is then recorded in PropertiesTable with the IsAVariable
			// characteristic.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable propertyKey = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))), null, globals);
			env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(propertyKey.crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			
			// Registers the variable in the symbol table with the arguments VarName, TypeSymbol,
			// Modifiers and TRUE, in that order.
			MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.TRUE).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.Context, MUtils.the_sexecuting(UpgradeSymbols.FieldKeyword, env.lookupVariable(UpgradeSymbols.RenamingTable)))).forceAllSolutions();
			// Context, defined just above, holds the FieldKeyword value taken from RenamingTable
			// without applying it. The key is rebuilt here in the same way as propertyKey, through
			// a separate StringAppend call, and stored as Key.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable renamingKey = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))), null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.Key, renamingKey)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ExtensibilityRename, env.lookupVariable(UpgradeSymbols.ExtensibilityRemaining).apply(env.lookupVariable(UpgradeSymbols.Context).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			// AddRenaming reads five variables defined earlier in this method: Context, Key,
			// FinalVarName, ParserRename (set to nil at the start) and ExtensibilityRename, so
			// those definitions have to come before this call.
			MUtils.the_sexecuting(UpgradeSymbols.AddRenaming, env.lookupVariable(UpgradeSymbols.RenamingTable)).apply(env.lookupVariable(UpgradeSymbols.Context).crossCons(env.lookupVariable(UpgradeSymbols.Key).crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(env.lookupVariable(UpgradeSymbols.ParserRename).crossCons(env.lookupVariable(UpgradeSymbols.ExtensibilityRename).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
			
			// When the ActivexComponentsManager reports IsGlobalVar as FALSE for Modifiers, the
			// method ends with TRUE and no ActiveX registration takes place.
			if((object)MUtils.the_sexecuting(UpgradeSymbols.IsGlobalVar, env.lookupVariable(UpgradeSymbols.ActivexComponentsManager)).apply(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE) {
				return Globals.TRUE;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addGlobalVar = MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar, env.lookupVariable(UpgradeSymbols.ActivexComponentsManager));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable getNameAndType = env.lookupVariable(UpgradeSymbols.GetNameAndType);
			// The one-element argument list holding the EmptyString atom is built on first use and
			// cached in a static field, so later calls reuse it.
			if(global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.NullCompound05 == null) {
				global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.NullCompound05 = new Compound(global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.EmptyString, Compound.nil);
			}
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound emptyArguments = global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.NullCompound05;
			// The stream from GetNameAndType is the only argument to AddGlobalVar, and this result
			// goes back to the caller unforced.
			return addGlobalVar.apply(getNameAndType.apply(emptyArguments, null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Returns TRUE when TypeSymbol has the form (TypeMarker ControlArrayName ...) with any
		/// number of further elements, otherwise FALSE; the bindings made by the match are
		/// discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPresence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			// Only the first value of TypeSymbol is tested.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeSymbol = env.lookupVariable(UpgradeSymbols.TypeSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if((object)MatchCheckedForm(typeSymbol, frame, env, globals) != KStream.theEmptyStream) {
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches a TypeMarker compound and passes its argument list to ProcessSegmentTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.TypeMarker))) != null) {
				return ProcessSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			// The nil test comes first so car is never read from an empty list; the first argument
			// has to equal ControlArrayName.
			if((object)exp == (object)Compound.nil || !exp.car.equalp(global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.ControlArrayName)) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			// The remaining arguments, possibly none, are passed to BindSegmentTail.
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom over the remaining arguments; (TypeMarker ControlArrayName a
		/// b) binds Rest to (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Returns TRUE only when TypeSymbol is (TypeMarker ControlArrayName x), with exactly one
		/// element after ControlArrayName, and EvaluateConjunction on x yields something other than
		/// the empty stream. Like CheckPresence, it starts from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAbsence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeSymbol = env.lookupVariable(UpgradeSymbols.TypeSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if((object)MatchUncheckedForm(typeSymbol, frame, env, globals) != KStream.theEmptyStream) {
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Uses the same functor test as MatchCheckedForm but continues into ProcessCheckedTail,
		/// which is stricter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUncheckedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.TypeMarker))) != null) {
				return ProcessCheckedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCheckedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			if((object)exp == (object)Compound.nil || !exp.car.equalp(global::Zenletia.VBUpgrade.Declarations.VbLiteralAtoms.ControlArrayName)) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			// Exactly one element must remain: (ControlArrayName x) passes x to
			// EvaluateConjunction, while (ControlArrayName) and (ControlArrayName x y) fail.
			if((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			// From this point the matcher's outcome is whatever EvaluateConjunction returns for x
			// in the current frame.
			return EvaluateConjunction(exp.car, cframe, env, globals);
		}
	}
}
